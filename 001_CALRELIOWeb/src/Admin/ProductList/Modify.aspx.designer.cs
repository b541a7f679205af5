namespace CALRELIO.Web.Admin.ProductList
{
    public partial class Modify
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList DDLPro;
        protected global::System.Web.UI.WebControls.Label lblid;
        protected global::System.Web.UI.WebControls.TextBox TxtProName;
        protected global::System.Web.UI.WebControls.TextBox TxtOrders;
        protected global::System.Web.UI.WebControls.Button BtnSave;
    }
}
