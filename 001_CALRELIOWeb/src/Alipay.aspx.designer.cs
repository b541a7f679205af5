namespace CALRELIO.Web
{
    public partial class _00
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
