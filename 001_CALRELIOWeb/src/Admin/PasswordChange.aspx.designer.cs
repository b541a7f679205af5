namespace CALRELIO.Web.Admin
{
    public partial class PasswordChange
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox TxtPWY;

        protected global::System.Web.UI.WebControls.TextBox TxtPW1;

        protected global::System.Web.UI.WebControls.TextBox TxtPW2;

        protected global::System.Web.UI.WebControls.Button BtnSave;
    }
}
