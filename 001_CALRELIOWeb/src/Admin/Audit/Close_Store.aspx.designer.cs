namespace CALRELIO.Web.Admin.Audit
{
    public partial class Close_Store
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
