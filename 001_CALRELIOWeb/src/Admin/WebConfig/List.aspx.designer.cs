namespace CALRELIO.Web.Admin.WebConfig
{
    public partial class List
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox TxtThumbString;
        protected global::System.Web.UI.WebControls.Button BtnThumb;
        protected global::System.Web.UI.WebControls.DropDownList DdlShuiYin;
        protected global::System.Web.UI.WebControls.Button BtnShuiYin;
    }
}
