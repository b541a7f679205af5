namespace CALRELIO.Web.Admin.MessageBoard1
{
    public partial class Show
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox TxtTitle;
        protected global::System.Web.UI.WebControls.TextBox TxtContent;
        protected global::System.Web.UI.WebControls.TextBox Txttime;
    }
}
