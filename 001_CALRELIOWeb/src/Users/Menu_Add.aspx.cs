/*
 * User-side form that creates a top-level menu. It builds a U_Menu from the name, the chosen type,
 * keywords and description, with order 1 and parent 0. It saves that menu with Add. Only after a
 * successful Add does it write an operation record naming the menu and the current user id from
 * Cookies.Id.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.Assist;
using CALRELIO.Model;

namespace CALRELIO.Web.Users
{
    public partial class Menu_Add : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void BtnSave_Click(object sender, EventArgs e)
        {
            // The name is not trimmed for this check, so a name of only spaces passes.
            if (TxtMenuName.Text.Length <= 0)
            {
                MessageBox.ShowFail(this, "菜单名称不可以为空。");
            }
            else
            {
                CALRELIO.BLL.U_Menu menubll = new CALRELIO.BLL.U_Menu();
                U_Menu u_menumodel = new U_Menu();
                u_menumodel.Name = TxtMenuName.Text;
                u_menumodel.Types = int.Parse(DDLMenu.SelectedValue);
                // Every menu added here gets order 1 and FatherMenuId 0, so it is created at the
                // top level.
                u_menumodel.Orders = 1;
                u_menumodel.FatherMenuId = 0;
                u_menumodel.keywords = TxtMenuKeyWords.Text.Trim();
                u_menumodel.descript=TxtMenuDescription.Text.Trim();
                if (menubll.Add(u_menumodel))
                {
                    CALRELIO.BLL.U_Menu_Operation_ecords u_menu_ecordsbll = new CALRELIO.BLL.U_Menu_Operation_ecords();
                    U_Menu_Operation_ecords u_menu_omodel = new U_Menu_Operation_ecords();
                    u_menu_omodel.msg = "用户创建菜单" + u_menumodel.Name;
                    // int.Parse throws FormatException unless Cookies.Id() returns a numeric
                    // string, and that would happen after the menu is already saved.
                    u_menu_omodel.userid = int.Parse(Cookies.Id());
                    u_menu_omodel.addtime = Assistant.GetSystemTime();
                    u_menu_ecordsbll.Add(u_menu_omodel);
                    // The user stays on the page after success; no redirect follows.
                    MessageBox.Show(this, "添加成功");
                }
                else
                {
                    MessageBox.ShowFail(this, "菜单添加失败");
                }
            }
        }
}}
