/*
 * Checks that the link name and URL are filled in, reporting both problems in one message.
 * Optionally uploads a picture of at most 1 MB, then saves the link and redirects to the list. The
 * link's type depends only on whether a picture URL ends up set.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace CALRELIO.Web.Admin.Links
{
public partial class Add :CALRELIO.Assist.Admin_Login_States_Ctrl
{
    protected void Page_Load(object sender, EventArgs e)
   {

   }
   protected void BtnSave_Click(object sender, EventArgs e)
   {
       string temp = "";
       if (TxtLinkName.Text.Trim().Length == 0)
       {
           // Each problem ends with a newline, so the tip shows them on separate lines.
           temp += "链接不能为空！\n";
       }
       if (TxtLinkUrl.Text.Trim().Length == 0)
       {
           temp += "链接地址不能为空！\n";
       }
       if (temp != "")
       {
           CALRELIO.Assist.MessageBox.ShowFail(this, temp);
           return;
       }
       // A typed picture URL is kept unless a file is uploaded.
       string picurl = TxtPicUrl.Text;
       if (FUpic.PostedFile.FileName != "")
       {
           // 1048576 bytes is 1 MB.
           if (FUpic.PostedFile.ContentLength > 1048576)   //判断上传的图片大小
           {
               CALRELIO.Assist.MessageBox.ShowFail(this, "图片过大，请裁剪。");
               return;
           }
           CALRELIO.Assist.PicPro pic = new CALRELIO.Assist.PicPro();
           picurl = pic.UpLoadImage(FUpic, 1);
       }

       CALRELIO.Model.Links model = new CALRELIO.Model.Links();
       model.name = TxtLinkName.Text.Trim();
       model.url = TxtLinkUrl.Text.Trim();
       model.pic = picurl;
       // New links always start with order 1.
       model.orders = 1;
       // A link without a picture is type 1 and one with a picture is type 2, whether the picture
       // was typed or uploaded.
       model.types = picurl == "" ? 1 : 2;
       CALRELIO.BLL.Links bll = new CALRELIO.BLL.Links();
       bll.Add(model);
       CALRELIO.Assist.MessageBox.ShowAndRedirect(this, "保存成功！", "List.aspx");
   }
}
}
