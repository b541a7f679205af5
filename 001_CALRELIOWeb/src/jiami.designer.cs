namespace CALRELIO.Web
{
    public partial class jiami
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
