namespace CALRELIO.Web.Admin.Links
{
    public partial class Ads
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList ddlTypes;
        protected global::System.Web.UI.WebControls.TextBox TxtTitle;
        protected global::System.Web.UI.WebControls.TextBox Dialog;
        protected global::System.Web.UI.WebControls.TextBox Txturl;
        protected global::System.Web.UI.WebControls.TextBox TxtVideo;
        protected global::System.Web.UI.WebControls.TextBox TxtPrice;
        protected global::System.Web.UI.WebControls.TextBox TxtCompName;
        protected global::System.Web.UI.WebControls.TextBox TxtPhone;
        protected global::System.Web.UI.WebControls.Image imgAppQrCode;
        protected global::System.Web.UI.WebControls.TextBox txtAdvantage;
        protected global::System.Web.UI.WebControls.TextBox txtidentifying;
        protected global::System.Web.UI.WebControls.TextBox txtContact;
        protected global::System.Web.UI.WebControls.TextBox txtworkprice;
        protected global::System.Web.UI.WebControls.TextBox TxtAddress;
        protected global::System.Web.UI.WebControls.TextBox TxtWorkName;
        protected global::System.Web.UI.WebControls.Image ImgLinks;
        protected global::System.Web.UI.WebControls.TextBox TxtQq;
        protected global::System.Web.UI.WebControls.TextBox TxtTousu_Phone;
        protected global::System.Web.UI.WebControls.TextBox TxtBaozhneg;
        protected global::System.Web.UI.WebControls.TextBox TxtEndTime;
        protected global::System.Web.UI.WebControls.FileUpload ImgUp;
    }
}
