namespace CALRELIO.Web
{
    public partial class JieMi
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
