/*
 * Admin page that starts static page generation through a StaticGenerated instance and stores the
 * static switch. BindData fills the menu dropdown and reads WebConfig record 3, whose value sets
 * DDLStatic and decides whether the generate-all button is enabled; "0" disables it. Each button
 * calls one generation method and shows its result, either as success or failure text chosen from
 * a returned boolean or as a message string the method returns. BtnKAI writes the switch back and
 * updates the button at once.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;

namespace CALRELIO.Web.Admin.Static
{
    public partial class Static : Admin_Login_States_Ctrl
    {
        /// <summary>
        /// One generator per request, shared by all the button handlers.
        /// </summary>
        private StaticGenerated Statics = new StaticGenerated();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            BLL.Menu menuBll = new BLL.Menu();
            // Only menus of types 1 and 2 are offered, leaving out ids 1 and 2; the list shows
            // Name and posts back id.
            DDLMenu.DataSource = menuBll.GetList("types in (1,2) and id not in (1,2)");
            DDLMenu.DataTextField = "Name";
            DDLMenu.DataValueField = "id";
            DDLMenu.DataBind();

            BLL.WebConfig bll = new BLL.WebConfig();
            Model.WebConfig model = bll.GetModel(3);

            DDLStatic.SelectedValue = model.value;

            if (model.value == "0")
            {
                btn_staticAll.Enabled = false;
                btn_staticAll.Text = "请开启静态开关";
            }
            else 
            {
                btn_staticAll.Enabled = true;
                btn_staticAll.Text = "静态生成";
            }
        }

        protected void BtnStaticIndex_Click(object sender, EventArgs e)
        {
            if (Statics.StaticIndex())
                MessageBox.ShowSuccess(this,"首页生成成功");
            else
                MessageBox.ShowFail(this, "首页生成失败");
        }

        protected void BtnStaticMenu_Click(object sender, EventArgs e)
        {
            // An empty SelectedValue means no menu is selected, for example when the list bound no
            // rows.
            if (DDLMenu.SelectedValue != "")
                MessageBox.Show(this, Statics.StaticMenu_ArtList(DDLMenu.SelectedValue));
            else
                MessageBox.ShowFail(this, "似乎没有选定菜单");
        }

        protected void BtnMenuAll_Click(object sender, EventArgs e)
        {
            // StaticMenu_All returns the message text itself, so it is shown as is.
            MessageBox.Show(this, Statics.StaticMenu_All());
        }

        protected void BtnStaticArtList_Click(object sender, EventArgs e)
        {
            if (DDLMenu.SelectedValue != "")
                MessageBox.Show(this, Statics.StaticArtForMenu(DDLMenu.SelectedValue));
            else
                MessageBox.ShowFail(this, "似乎没有选定菜单");
        }

        protected void BtnArtAll_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, Statics.StaticArtALl());  
        }

        protected void btn_staticAll_Click(object sender, EventArgs e)
        {
            // The menu and article generators are called in both branches, so they run even when
            // the index fails, and their returned strings go into the message.
            if (Statics.StaticIndex())
                MessageBox.ShowSuccess(this, "首页生成成功，    菜单页"+Statics.StaticMenu_All()+"，    "+Statics.StaticArtALl());
            else
                MessageBox.ShowFail(this, "首页生成失败，    菜单页" + Statics.StaticMenu_All() + "，    " + Statics.StaticArtALl()); 
            //静态生成产品搜索
            Statics.StaticProductOrder();
            // The product order, search and message board pages are generated after the message is
            // set, and their results are not reported.
            Statics.StaticSearch();
            //留言板
            Statics.StaticMessageBoard();
        }

        protected void BtnStaMessageBoard_Click(object sender, EventArgs e)
        {
            if (Statics.StaticMessageBoard())
                MessageBox.ShowSuccess(this, "留言页生成成功");
            else
                MessageBox.ShowFail(this, "留言页生成失败");
        }

        protected void BtnProductOrder_Click(object sender, EventArgs e)
        {
            if (Statics.StaticProductOrder())
                MessageBox.ShowSuccess(this, "首页生成成功");
            else
                MessageBox.ShowFail(this, "首页生成失败");
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (Statics.StaticSearch())
                MessageBox.ShowSuccess(this, "搜索页面生成成功");
            else
                MessageBox.ShowFail(this, "搜索页面生成失败");
        }

        protected void BtnReg_Click(object sender, EventArgs e)
        {
            if (Statics.StaticReg())
                MessageBox.ShowSuccess(this, "会员注册生成成功");
            else
                MessageBox.ShowFail(this, "会员注册生成失败");
        }

        protected void BtnLogin_Click(object sender, EventArgs e)
        {
            if (Statics.Staticlogin())
                MessageBox.ShowSuccess(this, "会员登录生成成功");
            else
                MessageBox.ShowFail(this, "会员登录生成失败");
        }

        protected void BtnKAI_Click(object sender, EventArgs e)
        {
            BLL.WebConfig bll = new BLL.WebConfig();
            Model.WebConfig model = bll.GetModel(3);

            // The chosen value is saved to record 3 and the button is updated in the same
            // postback, because BindData runs only on the first load.
            model.value = DDLStatic.SelectedValue;

            bll.Update(model);

            if (model.value == "0")
            {
                btn_staticAll.Enabled = false;
                btn_staticAll.Text = "请开启静态开关";
            }
            else
            {
                btn_staticAll.Enabled = true;
                btn_staticAll.Text = "静态生成";
            }
        }
    }
}
