namespace CALRELIO.Web.Users
{
    public partial class MailValidation
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtcode;
        protected global::System.Web.UI.WebControls.Button btnok;
    }
}
