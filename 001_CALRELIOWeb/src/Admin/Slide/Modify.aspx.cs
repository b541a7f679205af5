/*
 * Admin edit form for one slide picture. The first GET loads the slide by id into the form. The
 * current image path sits in ImgSlide.ImageUrl, and the slide type sits in a label. On save, the
 * picture path is chosen in order: the current image, then a typed path, then a newly uploaded
 * file. Each replacement deletes the previous image file. The model is then written back with
 * Update, and the browser returns to the list for the same type.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.BLL;
using CALRELIO.Assist;
using CALRELIO.Model;

namespace CALRELIO.Web.Admin.Slide
{
    public partial class Modify : Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    int id = Convert.ToInt32(Request.Params["id"]);
                    ShowInfo(id);
                }
            }
        }
        /// <summary>
        /// The loaded values live in controls whose state survives postback, so BtnSave_Click can
        /// read the id, type and old image path from them.
        /// </summary>
        private void ShowInfo(int id)
        {
            CALRELIO.BLL.SlidePicUrl bll = new CALRELIO.BLL.SlidePicUrl();
            CALRELIO.Model.SlidePicUrl model = bll.GetModel(id);

            this.TxtUrl.Text = model.url;
            this.ImgSlide.ImageUrl = model.pic;
            this.lblSlideImg.Text = model.pic;
            this.lblId.Text = id.ToString();
            this.TxtOrders.Text = model.orders.ToString();
            this.lbltype.Text = model.types.ToString();
            this.txtname.Text = model.name;

        }
        protected void BtnSave_Click(object sender, EventArgs e)
        {
            // Starts from the stored image path, which is kept when neither a typed path nor an
            // upload is given.
            string strPic = ImgSlide.ImageUrl.ToString();

            // A typed path replaces the stored image, and the old file is deleted first.
            if (TxtPicUrl.Text != "")
            {
                FileHelper.DeleteFile(ImgSlide.ImageUrl);
                strPic = TxtPicUrl.Text;
            }
            // An uploaded file wins over a typed path, because it is checked after it and
            // overwrites strPic.
            if (!string.IsNullOrEmpty(FUSlide.PostedFile.FileName))
            {//图片是否有修改
                // 1048576 bytes is 1 MiB; a larger upload stops the save before anything is
                // uploaded.
                if (FUSlide.PostedFile.ContentLength > 1048576)
                {
                    MessageBox.ShowFail(this, "文件过大，不可以上传。");
                    return;
                }
                try
                {
                    PicPro pro = new PicPro();
                    strPic = pro.UpLoadImage(FUSlide, 1);
                    // The old image is deleted only after UpLoadImage returns without throwing.
                    FileHelper.DeleteFile(ImgSlide.ImageUrl);
                }
                catch
                {
                    MessageBox.ShowFail(this, "上传失败，请重试（网络原因）");
                    return;
                }
            }
            CALRELIO.Model.SlidePicUrl model = new CALRELIO.Model.SlidePicUrl();
            model.id = int.Parse(lblId.Text);
            model.pic = strPic;
            model.url = this.TxtUrl.Text;
            // A blank order becomes 0; any other non-numeric text makes int.Parse throw.
            model.orders = TxtOrders.Text == "" ? 0 : int.Parse(TxtOrders.Text);
            // The type is never edited on this form; it is carried over from the label set in
            // ShowInfo.
            model.types = int.Parse(lbltype.Text);
            model.states = 1;
            model.name = this.txtname.Text;
            CALRELIO.BLL.SlidePicUrl bll = new CALRELIO.BLL.SlidePicUrl();
            bll.Update(model);
            MessageBox.ShowAndRedirect(this, "保存成功", "List.aspx?type=" + lbltype.Text);
        }

    }
}
