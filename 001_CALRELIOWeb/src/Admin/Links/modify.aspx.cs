/*
 * Admin page for editing a link. On the first request with an `id`, ShowInfo copies the stored
 * link into the text boxes. It keeps the id, picture and types in labels and in ImgLinks, so they
 * are still there on the save postback. BtnSave_Click builds a fresh Model.Links from these
 * fields. The current picture stays unless a typed URL or an uploaded file replaces it, and the
 * old image file is deleted first. It then updates the link and redirects to the list.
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
    public partial class Modify : CALRELIO.Assist.Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    int Id = Convert.ToInt32(Request.Params["id"]);
                    ShowInfo(Id);
                }
            }
        }

        private void ShowInfo(int id)
        {
            BLL.Links bll=new BLL.Links();
            Model.Links model = bll.GetModel(id);
            TxtLinkName.Text = model.name;
            TxtLinkUrl.Text = model.url;
            TxtOrders.Text = model.orders.ToString();
            lblid.Text = id.ToString();
            lblpic.Text = model.pic;
            lbltypes.Text = model.types.ToString();
            // ImgLinks.ImageUrl holds the current picture path that BtnSave_Click starts from and
            // deletes when it is replaced.
            ImgLinks.ImageUrl = model.pic;
        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            Model.Links model=new Model.Links();
           
                
            model.id = int.Parse(lblid.Text);
            model.name=TxtLinkName.Text;
            model.url=TxtLinkUrl.Text;
            model.pic =ImgLinks.ImageUrl;
            // Example: "5" is saved as 5, while "abc" or an empty box is saved as 1.
            model.orders = CALRELIO.Assist.PageValidate.IsNumber(TxtOrders.Text) ? int.Parse(TxtOrders.Text) : 1;
            // The stored type is kept as it was; unlike the add page, it is not worked out again
            // from whether a picture is set.
            model.types=int.Parse(lbltypes.Text);


            // A typed URL replaces the current picture, and the old file at ImgLinks.ImageUrl is
            // deleted.
            if (TxtPicUrl.Text != "")
            {
                Assist.FileHelper.DeleteFile(ImgLinks.ImageUrl);
                model.pic = TxtPicUrl.Text;
            }
            // This check comes after the typed URL, so when both are given the upload wins. If the
            // file is over 1048576 bytes the method returns before updating, but a file deletion
            // for a typed URL has already run by then.
            if (this.FUpic.PostedFile.FileName != "")
            {
                if (this.FUpic.PostedFile.ContentLength > 1048576)
                {
                    CALRELIO.Assist.MessageBox.ShowFail(this, "图片过大，请裁剪。");
                    return;
                }
                Assist.FileHelper.DeleteFile(ImgLinks.ImageUrl);

                CALRELIO.Assist.PicPro ps=new CALRELIO.Assist.PicPro();
                model.pic = ps.UpLoadImage(this.FUpic, 1);
            }
            BLL.Links bll=new BLL.Links();

         
             bll.Update(model);
             CALRELIO.Assist.MessageBox.ShowAndRedirect(this,"修改成功！","list.aspx");
          


        }
    }
}
