namespace CALRELIO.Web.alipay
{
    public partial class alipay
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
