namespace CALRELIO.Web.Users
{
    public partial class Menu_Add
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox TxtMenuName;
        protected global::System.Web.UI.WebControls.DropDownList DDLMenu;
        protected global::System.Web.UI.WebControls.TextBox TxtMenuKeyWords;
        protected global::System.Web.UI.WebControls.TextBox TxtMenuDescription;
        protected global::System.Web.UI.WebControls.Button BtnSave;
    }
}
