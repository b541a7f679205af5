/*
 * Back-office page that creates one advertisement. Page_Load can lock the type drop-down to a
 * posted value. BtnSave_Click copies the text boxes and image URLs into a Model.Ads and can upload
 * a picture of at most 1 MB. It then validates, inserts through BLL.Ads and redirects to
 * list.aspx. Any validation failure shows a message and returns before anything is stored.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;

namespace CALRELIO.Web.Admin.Links
{
    public partial class Ads : CALRELIO.Assist.Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both an id query value and a posted types field are needed before the drop-down is
            // fixed to that type and disabled.
            if (Request.QueryString["id"] != null && Request.Form["types"] != null)
            {
                ddlTypes.SelectedValue = Request.Form["types"];
                ddlTypes.Enabled = false;
            }
           
        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            CALRELIO.Model.Ads model = new CALRELIO.Model.Ads();
            model.title=TxtTitle.Text.Trim();
            model.dialog = Dialog.Text;
            model.releasedate = CALRELIO.Assist.Assistant.GetUnixTime();
            model.url = Txturl.Text.Trim();
            model.video = TxtVideo.Text;
            // Convert.ToDecimal throws on empty or non-numeric text, so TxtPrice, and txtworkprice
            // below, must hold a number.
            model.price = Convert.ToDecimal(TxtPrice.Text.Trim());
            model.compname =TxtCompName.Text.Trim();
            model.phone=TxtPhone.Text.Trim();
            model.wxqrcode = imgAppQrCode.ImageUrl;
            model.advantage = txtAdvantage.Text;
            model.identifying = txtidentifying.Text;
            model.contact=txtContact.Text;
            model.workprice = Convert.ToDecimal(txtworkprice.Text.Trim());
            model.address=TxtAddress.Text.Trim();
            model.workname = TxtWorkName.Text.Trim();
            model.linkimage = ImgLinks.ImageUrl; 
            model.qq= TxtQq.Text.Trim();
            model.tousu_phone =TxtTousu_Phone.Text.Trim();
            model.baozheng = TxtBaozhneg.Text.Trim();
            model.endtime = TxtEndTime.Text;     
            CALRELIO.Assist.PicPro ps=new CALRELIO.Assist.PicPro();

            if (ImgUp.PostedFile.FileName != "")
            {
                // 1024*1024 is 1,048,576 bytes, so any file over 1 MB is refused before PicPro
                // uploads it.
                if (ImgUp.PostedFile.ContentLength > (1024*1024))
                {
                    CALRELIO.Assist.MessageBox.ShowFail(this,"广告图片像素太大。");
                    return;
                }
                model.images = ps.UpLoadImage(ImgUp,1);
            }
            // GetLength counts characters above 255 as 2. Eight Chinese characters count 16 and
            // pass the minimum of 15, while fourteen ASCII characters fail.
            if (txtidentifying.Text != "")
            {
                if (CALRELIO.Assist.PageValidate.GetLength(txtidentifying.Text) < 15)
                {
                    CALRELIO.Assist.MessageBox.ShowFail(this,"视频代码太短，请重新检查。");
                    return;
                }
            }

            // The ad is refused only when all five are missing: no picture was uploaded, both
            // prices are 0, and both image URLs are empty.
            if (model.images == null && model.price == 0 && model.workprice==0 && model.wxqrcode == "" && model.linkimage=="")
            {
                CALRELIO.Assist.MessageBox.ShowFail(this,"请至少选择一种广告形式。");
                return;
            }
            model.types = Convert.ToInt32(ddlTypes.SelectedValue);
            CALRELIO.BLL.Ads bll =new CALRELIO.BLL.Ads();
            
            bll.Add(model);
            CALRELIO.Assist.MessageBox.ShowAndRedirect(this, "保存成功", "list.aspx");
            
        }
    }
}
