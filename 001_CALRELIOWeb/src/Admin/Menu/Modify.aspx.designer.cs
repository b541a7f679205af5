namespace CALRELIO.Web.Admin.Menu
{
    public partial class Modify
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList DDLFatherID;
        protected global::System.Web.UI.WebControls.TextBox TxtMenuName;
        protected global::System.Web.UI.WebControls.TextBox TxtOrders;
        protected global::System.Web.UI.WebControls.TextBox TxtKeywords;
        protected global::System.Web.UI.WebControls.TextBox TxtDes;
        protected global::System.Web.UI.WebControls.DropDownList DDLMenuType;
        protected global::System.Web.UI.WebControls.TextBox TxtUrl;
        protected global::System.Web.UI.WebControls.TextBox templatelist;
        protected global::System.Web.UI.WebControls.TextBox templateart;
        protected global::System.Web.UI.WebControls.Button BtnSave;
        protected global::System.Web.UI.WebControls.Label LblId;
        protected global::System.Web.UI.WebControls.Label LblGroup;
    }
}
