namespace CALRELIO.Web
{
    public partial class Shop
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox TxtName;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.TextBox Txtage;
        protected global::System.Web.UI.WebControls.TextBox txtzhiye;
        protected global::System.Web.UI.WebControls.TextBox txtphone;
        protected global::System.Web.UI.WebControls.TextBox txtsheng;
        protected global::System.Web.UI.WebControls.TextBox txtshi;
        protected global::System.Web.UI.WebControls.TextBox txtxian;
        protected global::System.Web.UI.WebControls.TextBox txtaddress;
        protected global::System.Web.UI.WebControls.Button BtnAddressOK;
        protected global::System.Web.UI.WebControls.Label LblName;
        protected global::System.Web.UI.WebControls.Label LblPro;
        protected global::System.Web.UI.WebControls.Label LblPrice;
        protected global::System.Web.UI.WebControls.Label LblAddress;
        protected global::System.Web.UI.WebControls.Button Btnok;
    }
}
