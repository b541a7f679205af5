/*
 * Admin page for adding an article. On the first request BindData fills the menu drop-down: with a
 * `type` query value it lists that type's menus, and without one it uses a filtered menu list. For
 * type 4 it shows one placeholder item instead. The type is kept in LblType so that the save
 * postback can read it. BtnSave_Click builds a Model.Articles from the form and optional picture
 * uploads, takes the article type from the selected menu when LblType is "0", saves through
 * BLL.Articles and then redirects to a list chosen by the `type` query value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CALRELIO.Assist;

namespace CALRELIO.Web.Admin.Articles
{
    public partial class Add : CALRELIO.Assist.Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding runs only on the first request, because rebinding on the save postback would
            // reset the drop-down's selected item.
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            BLL.Menu bll = new BLL.Menu();
            // Stays 0 when no `type` is given, and that 0 reaches LblType, which BtnSave_Click
            // treats as "take the type from the menu".
            int types = 0;
            if (Request.Params["type"]!=null && Request.Params["type"].Trim()!="")
            {
                // Convert.ToInt32 throws FormatException for a non-numeric `type`.
                types = Convert.ToInt32(Request.Params["type"]);
                DDLMenyID.DataSource = bll.GetMenuList(types.ToString(), "asc");
            }else
                DDLMenyID.DataSource = bll.GetList("   id!=1 and id!=2 and types in (1,2) order by orders asc");
            // For type 4 the data source is set but never bound, so the only item is the
            // placeholder with value "0", and that value becomes the article's menuid.
            if (types != 4)
            {
                DDLMenyID.DataTextField = "Name";
                DDLMenyID.DataValueField = "Id";
                DDLMenyID.DataBind();
            }
            else
            {
                DDLMenyID.Items.Add(new ListItem("片段类型，不需要栏目","0"));
            }
            LblType.Text = types.ToString();
        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            
            // Trim makes a title of only spaces count as empty; nothing is saved and only the
            // message is shown.
            if (TxtTitle.Text.Trim().Length == 0)
                CALRELIO.Assist.MessageBox.Show(this, "标题不可以为空。");
            else
            {
                Model.Articles model = new Model.Articles();
                model.title = TxtTitle.Text;
                model.keywords = TxtKeyWords.Text;
                model.description = TxtDes.Text;
                model.author = Assist.Cookies.Name();
                // int.Parse throws if the cookie id is not numeric.
                model.authorid = int.Parse(Assist.Cookies.Id());
                model.content = TxtContent.Text;
                // If the drop-down has no items, SelectedValue is empty and int.Parse throws
                // FormatException.
                model.menuid = int.Parse(DDLMenyID.SelectedValue);
                model.addtime = Assistant.GetSystemTime();
                model.addtimeunix = Assistant.GetUnixTime();
                model.source = TxtSource.Text;
                // A typed picture URL is kept unless a file is uploaded, in which case the upload
                // result replaces it.
                model.handpic = TxtPicUrl.Text;
                if (FUHandPic.PostedFile.FileName != "")
                {
                    Assist.PicPro ps = new PicPro();
                    model.handpic = ps.UpLoadImage(FUHandPic, 1);
                }
                model.hot = 0;
                model.types = LblType.Text;
                // Example: with no `type` query value, LblType is "0`; if the chosen menu has
                // Types 2, the article is saved with types "2".
                if (LblType.Text == "0")//这种情况是片段类型，没有类型，故要上溯父类的类型。
                {
                    BLL.Menu menubll=new BLL.Menu();
                    model.types = menubll.GetModel(int.Parse(DDLMenyID.SelectedValue)).Types.ToString();//求出祖类的类型，赋给文章类型
                }
                // tui is 1 only when CBTui is checked, and 0 otherwise.
                model.tui = 0;
                if (CBTui.Checked)
                {
                    model.tui = 1;
                }
                model.productUrl = TxtProUrl.Text;
                model.productprice = TxtProductPrice.Text;
                // The product picture comes only from an upload and stays empty otherwise.
                model.productpic = "";
                if (FuProductPic.PostedFile.FileName != "")
                {
                    Assist.PicPro ps = new PicPro();
                    model.productpic = ps.UpLoadImage(FuProductPic, 1);
                }                
                model.downurl = TxtDownUrl.Text;
                model.discuss = "";
                model.states = 1;
                BLL.Articles bll = new BLL.Articles();

                bll.Add(model);
            
                // The redirect follows the `type` query value: "4" goes to List_Duan.aspx, and any
                // other value or no value goes to list.aspx.
                if (Request.Params["type"] != null && Request.Params["type"].Trim() != "")
            {
                if (Request.Params["type"] == "4")
                {
                    MessageBox.ShowAndRedirect(this, "保存成功！", "List_Duan.aspx");
                }else
                MessageBox.ShowAndRedirect(this, "保存成功！", "list.aspx");
            }
            else
            {
                MessageBox.ShowAndRedirect(this, "保存成功！", "list.aspx");
            }
            }
        }
    }
}
