namespace CALRELIO.Web.Admin.ProductOrder1
{
    public partial class Show
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox TxtName;
        protected global::System.Web.UI.WebControls.TextBox TxtPhone;
        protected global::System.Web.UI.WebControls.TextBox TxtAddress;
        protected global::System.Web.UI.WebControls.TextBox TxtContent;
    }
}
