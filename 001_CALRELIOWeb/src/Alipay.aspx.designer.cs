namespace CALRELIO.Web
{
    public partial class Alipay
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
