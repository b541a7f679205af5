/*
 * Loads an article chosen by the "id" query value into the edit form on the first request. On save
 * it builds a new model from the form and from hidden labels, swaps pictures when a new URL or
 * upload is given, updates the record and redirects to the list for the article's type. Types "4"
 * and "3" fill the menu dropdown with one placeholder entry instead of real menus. lblId,
 * lblMenuId and LblType carry the id, menu and type from BindData to BtnSave_Click across the
 * postback.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CALRELIO.BLL;
using CALRELIO.Assist;
using CALRELIO.Model;

namespace CALRELIO.Web.Admin.Articles
{
public partial class Modify :CALRELIO.Assist.Admin_Login_States_Ctrl
{
   /// <summary>
   /// Only BindData reads these fields; BindData replaces model with the loaded record, and
   /// BtnSave_Click uses its own local model.
   /// </summary>
   CALRELIO.BLL.Articles bll = new CALRELIO.BLL.Articles();
   CALRELIO.Model.Articles model = new CALRELIO.Model.Articles();
   protected void Page_Load(object sender, EventArgs e)
   {
       if(!Page.IsPostBack)
       {
           if(Request.Params["id"] !=null&&Request.Params["id"].Trim() !="")
           {
               // Convert.ToInt32 throws a FormatException when the id is not numeric.
               BindData(Convert.ToInt32(Request.Params["id"]));
           }
       }
   }
   private void BindData(int id)
   {
       CALRELIO.BLL.Menu bl = new CALRELIO.BLL.Menu();
       model = bll.GetModel(id);
       if (model.types == "4")
       {
           // The only item has value "0", so a type 4 article is saved with menuid 0.
           DDLMenyID.Items.Add(new ListItem("片段类型，不可以修改栏目", "0"));
       }
       else if (model.types == "3")
       {
           TxtTitle.Enabled = false;
           DDLMenyID.Items.Add(new ListItem("单页类型不可以修改栏目", "0"));
       }
       else
       {
           // Lists menus of the article's own type, leaving out menu ids 1 and 2, ordered by their
           // orders column.
           DDLMenyID.DataSource = bl.GetList("   id!=1 and id!=2  and types=" + model.types + " order by orders asc");
           DDLMenyID.DataTextField = "Name";
           DDLMenyID.DataValueField = "Id";
           DDLMenyID.DataBind();
           // Must follow DataBind so that the item with this value exists in the list.
           DDLMenyID.SelectedValue = model.menuid.ToString();
           CBTui.Checked = model.tui == 1;
       }
       TxtContent.Text = model.content;
       TxtTitle.Text = model.title;
       TxtDownUrl.Text = model.downurl;
       TxtProUrl.Text = model.productUrl;
       ImgHandPic.ImageUrl = model.handpic;
       TxtDes.Text = model.description;
       TxtKeyWords.Text = model.keywords;
       TxtSource.Text = model.source;
       TxtProductPrice.Text = model.productprice;
       ImgProductPic.ImageUrl = model.productpic;
       // These labels are the only carriers of the id, original menu and type into the save
       // handler.
       lblMenuId.Text = model.menuid.ToString();
       LblType.Text = model.types;
       lblId.Text = id.ToString();
       
   }
   protected void BtnSave_Click(object sender, EventArgs e)
   {
       if(TxtTitle.Text.Trim().Length==0)
       {
           MessageBox.Show(this, "标题不可以为空。");
           return;
       }
       // A fresh model, so every column Update writes comes from the form, the labels or the
       // constants below.
       CALRELIO.Model.Articles model = new CALRELIO.Model.Articles();
       model.id = int.Parse(lblId.Text);

       model.title = TxtTitle.Text;
       model.keywords = TxtKeyWords.Text;
       model.description = TxtDes.Text;
       model.author = Cookies.Name();
       // int.Parse throws if the cookie id is not numeric.
       model.authorid = int.Parse(Cookies.Id());
       model.content = TxtContent.Text;
       model.menuid = int.Parse(DDLMenyID.SelectedValue);
       // Type 3 keeps its original menu because its dropdown holds only the "0" placeholder.
       if (LblType.Text == "3")
       {
           model.menuid = int.Parse(lblMenuId.Text);
       } 
       model.addtime = Assistant.GetSystemTime();
       model.addtimeunix = Assistant.GetUnixTime();
       model.source = TxtSource.Text;
       // Picture order: keep the shown image, a typed URL replaces it, and an upload replaces
       // either one. The file being replaced is deleted each time, so with both a URL and an
       // upload the old image and then the typed URL are both deleted.
       model.handpic = ImgHandPic.ImageUrl;
       if (TxtPicUrl.Text != "")
       {
           CALRELIO.Assist.FileHelper.DeleteFile(model.handpic);
           model.handpic=TxtPicUrl.Text;
       }
       if (FUHandPic.FileName !="")
       {
            FileHelper.DeleteFile(model.handpic);
            PicPro pic = new PicPro();
            model.handpic = pic.UpLoadImage(FUHandPic, 1);
       }
       // Reset first so that clearing the checkbox turns the flag off.
       model.tui = 0;
       model.types = LblType.Text;
       if (CBTui.Checked)
           model.tui = 1;
       model.productUrl = TxtProUrl.Text;
       model.downurl = TxtDownUrl.Text;
       model.productprice = TxtProductPrice.Text;
       // A typed URL wins over the shown image, and an upload wins over both after deleting
       // whichever was chosen.
       model.productpic = TxtProductPic.Text == "" ? ImgProductPic.ImageUrl.ToString() : TxtProductPic.Text;
       if (FuProductPic.PostedFile.FileName !="")
       {
           FileHelper.DeleteFile(model.productpic);
           PicPro pic = new PicPro();
           model.productpic = pic.UpLoadImage(FuProductPic, 1);
       }
       // Every save empties discuss and sets states to 1, whatever they held before.
       model.discuss = "";
       model.states = 1;
       CALRELIO.BLL.Articles bl = new CALRELIO.BLL.Articles();
       bl.Update(model);
       // Each type returns to its own list: 4 goes to List_Duan, 3 to List_Dan and every other
       // type to list.
       if (LblType.Text == "4")
       {
           MessageBox.ShowAndRedirect(this, "修改成功！", "List_Duan.aspx");
       }
       else if (LblType.Text == "3")
       {
           MessageBox.ShowAndRedirect(this, "修改成功！", "List_Dan.aspx");
       }
       else
       {
           MessageBox.ShowAndRedirect(this, "修改成功！", "list.aspx");
       }
       
   }
}
}
