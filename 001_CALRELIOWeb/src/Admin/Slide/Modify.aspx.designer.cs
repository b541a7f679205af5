namespace CALRELIO.Web.Admin.Slide
{
    public partial class Modify
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtname;
        protected global::System.Web.UI.WebControls.Label lblSlideImg;
        protected global::System.Web.UI.WebControls.Label lblId;
        protected global::System.Web.UI.WebControls.Label lbltype;
        protected global::System.Web.UI.WebControls.Image ImgSlide;
        protected global::System.Web.UI.WebControls.FileUpload FUSlide;
        protected global::System.Web.UI.WebControls.TextBox TxtPicUrl;
        protected global::System.Web.UI.WebControls.TextBox TxtUrl;
        protected global::System.Web.UI.WebControls.TextBox TxtOrders;
        protected global::System.Web.UI.WebControls.Button BtnSave;
    }
}
