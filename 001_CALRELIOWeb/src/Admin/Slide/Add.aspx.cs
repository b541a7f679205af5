/*
 * Reads the slide type from the "type" query value on every request, defaulting to "1", and holds
 * it in lbltype. Saving uploads the chosen picture of at most 1 MB, builds a slide with that type,
 * states 1 and order 1, and adds it. It then redirects to the list for that type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;

namespace CALRELIO.Web
{
public partial class Slide_Add :CALRELIO.Assist.Admin_Login_States_Ctrl
{
   protected void Page_Load(object sender, EventArgs e)
   {
       // This runs on postbacks too, so lbltype always follows the current query string.
       if(Request.Params["type"]!=null&&Request.Params["type"].Trim() !="")
       {
           lbltype.Text = Request.Params["type"].ToString();
       }
       else
       {
           lbltype.Text = "1";
       }
   }
   protected void BtnSave_Click(object sender, EventArgs e)
   {
       string picurl;
       if (string.IsNullOrEmpty(FUSlide.PostedFile.FileName))
       {
           MessageBox.ShowFail(this, "您似乎没有选择图片，请选择图片");
           return;
       }
       else
       {
           // 1048576 bytes is 1 MB.
           if (FUSlide.PostedFile.ContentLength > 1048576)   //判断上传的图片大小
           {
               MessageBox.ShowFail(this, "文件过大，不可以上传。");
               return;
           }
           try
           {
               PicPro pic = new PicPro();
               picurl = pic.UpLoadImage(FUSlide, 1);
           }
           catch
           {
               MessageBox.ShowFail(this, "图片传输失败，请重试。");
               return;
           }
       }
       CALRELIO.Model.SlidePicUrl model = new CALRELIO.Model.SlidePicUrl();
       model.pic = picurl;
       model.url = TxtUrl.Text;
       model.orders = 1;
       model.name = txtname.Text;//新增名称
       // int.Parse throws if the "type" query value is not numeric.
       model.types = int.Parse(lbltype.Text);
       model.states = 1;
       CALRELIO.BLL.SlidePicUrl bll = new CALRELIO.BLL.SlidePicUrl();
       // Add returns false when the insert did not succeed.
       if (bll.Add(model))
       {
           // Type 1 goes back to "List.aspx?type=" with an empty value, and any other type, 3 for
           // example, goes to type=2.
           MessageBox.ShowAndRedirect(this, "保存成功", "List.aspx?type=" + (model.types == 1?"":"2"));
       }
       else
       {
           MessageBox.ShowFail(this, "添加失败，请重试。");
       }
       
   }
}
}
