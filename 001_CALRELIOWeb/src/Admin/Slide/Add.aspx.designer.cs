namespace CALRELIO.Web
{
    public partial class Slide_Add
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lbltype;
        protected global::System.Web.UI.WebControls.TextBox txtname;
        protected global::System.Web.UI.WebControls.TextBox TxtUrl;
        protected global::System.Web.UI.WebControls.TextBox TxtPicUrl;
        protected global::System.Web.UI.WebControls.FileUpload FUSlide;
    }
}
