/*
 * Edits the site settings kept in WebInfo record 1. ShowInfo copies every field of that record
 * into the text boxes, and BtnSave_Click copies the boxes back into a new model with id 1 and
 * updates it. Two upload handlers write logo.gif and ico.ico into the images folder of the
 * template named by the "template" app setting. Each upload rejects an empty pick and files over 1
 * MB, and overwrites the file already stored under that name.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;
using System.Configuration;

namespace CALRELIO.Web.Admin
{
    public partial class WebInfo_Up :Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // The page only ever edits record 1, which BtnSave_Click also writes.
                ShowInfo(1);
            }
        }

        #region 赋值操作
        private void ShowInfo(int id)
        {
            CALRELIO.BLL.WebInfo bll = new CALRELIO.BLL.WebInfo();
            CALRELIO.Model.WebInfo model = bll.GetModel(id);
            this.TxtYingXiao.Text = model.yingxiao;
            this.txtWebName.Text = model.webindexname;
            this.TxtTemplate.Text = model.templatepath;
            this.TxtSiteName.Text = model.websitename;
            this.TxtRecode.Text = model.record;
            this.TxtQQ.Text = model.QQ;
            this.TxtPost.Text = model.postcode;
            this.TxtPhone.Text = model.phone;
            this.TxtKeywords.Text = model.keywords;
            this.TxtFootWords.Text = model.footwords;
            this.TxtEmail.Text = model.email;
            this.TxtDes.Text = model.description;
            this.TxtCopyright.Text = model.copyright;
            this.TxtCompanyName.Text = model.companyname;
            this.TxtAllPhone.Text = model.allphone;
            this.TxtAddress.Text = model.address;
            this.TxtHotSearch.Text = model.hotsearch;
            // The txturl box is filled from footwords, and BtnSave_Click saves footwords from
            // txturl, so TxtFootWords is shown but not read on save.
            this.txturl.Text = model.footwords;

           //load图片
            this.ImgLogo.ImageUrl = "/template/" + ConfigurationManager.AppSettings["template"] + "images/logo.gif";
        }
        #endregion

        #region 上传LOGO
        protected void BtnUpLogo_Click(object sender, EventArgs e)
        {
           
            // An empty file name means no file was chosen in the upload box.
            if (FULogo.PostedFile.FileName == "" )
            {
                MessageBox.ShowFail(this, "您似乎没有选择图片哦。请选择图片文件");
                return;
            }
            // 1048576 bytes is 1 MB, so a file of 1048577 bytes is refused.
            if (FULogo.PostedFile.ContentLength > 1048576)
            {
                MessageBox.ShowFail(this, "文件过大，不可以上传。");
                return;
            }
                
            try
            {
                // MapPath turns the template's virtual images folder into a folder on disk.
                string FilePath = Server.MapPath("~/template/" + ConfigurationManager.AppSettings["template"] + "/images/");
                // The upload is always saved as logo.gif, whatever its own name or format.
                FULogo.PostedFile.SaveAs(FilePath+"logo.gif");
                // The preview is reset so the new logo shows after the postback.
                this.ImgLogo.ImageUrl = "/template/" + ConfigurationManager.AppSettings["template"] + "images/logo.gif";
                MessageBox.Show(this, "上传成功");
            }
            catch
            {
                // Any exception from mapping or saving shows this failure message.
                MessageBox.Show(this, "上传失败，请重试（网络原因）");
            }  
        }

        protected void BtnIco_Click(object sender, EventArgs e)
        {
            if (FUIco.PostedFile.FileName == "")
            {
                MessageBox.ShowFail(this, "您似乎没有选择图片哦。请选择图片文件");
                return;
            }
            if (FUIco.PostedFile.ContentLength > 1048576)
            {
                MessageBox.ShowFail(this, "文件过大，不可以上传。");
                return;
            }

            try
            {
                string FilePath = Server.MapPath("~/template/" + ConfigurationManager.AppSettings["template"] + "/images/");
                // The icon always overwrites ico.ico in the same template images folder.
                FUIco.PostedFile.SaveAs(FilePath + "ico.ico");
                MessageBox.Show(this, "上传成功");
            }
            catch
            {
                MessageBox.Show(this, "上传失败，请重试（网络原因）");
            }
        }
        #endregion

        #region 保存

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BtnSave_Click(object sender, EventArgs e)
        {
            
            CALRELIO.Model.WebInfo model = new CALRELIO.Model.WebInfo();
            // The id is fixed at 1 so the update hits the record ShowInfo loaded.
            model.id =1 ;
            model.yingxiao = this.TxtYingXiao.Text;
            model.websitename = this.TxtSiteName.Text;
            model.webindexname = this.txtWebName.Text;
            model.copyright = this.TxtCopyright.Text;//版权信息   
            model.companyname = this.TxtCompanyName.Text;
            model.description = this.TxtDes.Text;
            model.address = this.TxtAddress.Text;
            model.allphone= this.TxtAllPhone.Text;
            model.email = this.TxtEmail.Text;
            // The footer text is taken from txturl, the same box ShowInfo fills from footwords.
            model.footwords = this.txturl.Text;//页尾语   
            model.keywords = this.TxtKeywords.Text;
            model.postcode = this.TxtPost.Text;
            model.QQ = this.TxtQQ.Text;
            model.record = this.TxtRecode.Text;//备案信息   
            model.templatepath = this.TxtTemplate.Text;//模板
            model.phone= this.TxtPhone.Text;//手机【这里文件说明采用的是手机】
            model.hotsearch = this.TxtHotSearch.Text;//热门搜索

            CALRELIO.BLL.WebInfo bll = new CALRELIO.BLL.WebInfo();
            // The success message follows whatever Update returns.
            bll.Update(model);
            MessageBox.Show(this, "修改成功！");
        }
            #endregion
    }
}
