namespace CALRELIO.Web.Admin.UserWithdraw
{
    public partial class Modify
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblUserReadName;
        protected global::System.Web.UI.WebControls.Label Lblbandkname;
        protected global::System.Web.UI.WebControls.Label LblUserCardId;
        protected global::System.Web.UI.WebControls.Label lblUserBankKaiHu;
        protected global::System.Web.UI.WebControls.Label lblmoney;
        protected global::System.Web.UI.WebControls.Label lblname;
        protected global::System.Web.UI.WebControls.Label lblid;
        protected global::System.Web.UI.WebControls.TextBox Txtshouxu;
        protected global::System.Web.UI.WebControls.TextBox txtmsg;
        protected global::System.Web.UI.WebControls.Button BtnSave;
    }
}
