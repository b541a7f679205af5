namespace CALRELIO.Web.Admin.Articles
{
    public partial class Modify
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList DDLMenyID;
        protected global::System.Web.UI.WebControls.Label LblType;
        protected global::System.Web.UI.WebControls.Label lblMenuId;
        protected global::System.Web.UI.WebControls.Label lblId;
        protected global::System.Web.UI.WebControls.TextBox TxtTitle;
        protected global::System.Web.UI.WebControls.TextBox TxtContent;
        protected global::System.Web.UI.WebControls.CheckBox CBTui;
        protected global::System.Web.UI.WebControls.TextBox TxtKeyWords;
        protected global::System.Web.UI.WebControls.TextBox TxtDes;
        protected global::System.Web.UI.WebControls.TextBox TxtSource;
        protected global::System.Web.UI.WebControls.Image ImgHandPic;
        protected global::System.Web.UI.WebControls.FileUpload FUHandPic;
        protected global::System.Web.UI.WebControls.TextBox TxtPicUrl;
        protected global::System.Web.UI.WebControls.TextBox TxtProUrl;
        protected global::System.Web.UI.WebControls.TextBox TxtDownUrl;
        protected global::System.Web.UI.WebControls.TextBox TxtProductPrice;
        protected global::System.Web.UI.WebControls.Image ImgProductPic;
        protected global::System.Web.UI.WebControls.TextBox TxtProductPic;
        protected global::System.Web.UI.WebControls.FileUpload FuProductPic;
    }
}
