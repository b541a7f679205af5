namespace CALRELIO.Web.Admin.audit
{
    public partial class Modify
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtid;
        protected global::System.Web.UI.WebControls.TextBox Txtconname;
        protected global::System.Web.UI.WebControls.TextBox Txtadd;
        protected global::System.Web.UI.WebControls.TextBox Txthangye;
        protected global::System.Web.UI.WebControls.TextBox Txtphone;
        protected global::System.Web.UI.WebControls.TextBox TxtUrls;
        protected global::System.Web.UI.WebControls.Label lblurl;
        protected global::System.Web.UI.WebControls.Button Button3;
        protected global::System.Web.UI.WebControls.TextBox Txtinfo;
        protected global::System.Web.UI.WebControls.Button BtnSave;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
