namespace CALRELIO.Web.Admin.UserPay
{
    public partial class Modify
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblliushui;
        protected global::System.Web.UI.WebControls.Label lblid;
        protected global::System.Web.UI.WebControls.Label Lbljine;
        protected global::System.Web.UI.WebControls.Label LblUserid;
        protected global::System.Web.UI.WebControls.Label lbladdtime;
        protected global::System.Web.UI.WebControls.Button BtnSave;
    }
}
