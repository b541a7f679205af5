/*
 * Admin page for adding a menu under a group. On the first request the `id` query value, or 1 when
 * there is none, is used as the group. The parent drop-down is filled with menus whose
 * FatherMenuId and groups both equal that value, and the group is kept in lblid. On save, the name
 * is checked, the order is set to a number, and a Model.Menu is built with Groups taken from
 * lblid. A type 3 menu also gets a generated url and a matching article. The page then redirects
 * to that group's list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CALRELIO.Assist;

namespace CALRELIO.Web.Admin.Menu
{
    public partial class Add : CALRELIO.Assist.Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    int id = Convert.ToInt32(Request.Params["id"]);
                    dataBind(id);
                }
                else
                {
                    dataBind(1);
                }
            }
        }

        private void dataBind(int id)
        {
            BLL.Menu bll = new BLL.Menu();
            // Example: id 2 gives the filter "FatherMenuId=2  and groups=2 order by orders asc".
            DataSet ds = bll.GetList("FatherMenuId=" + id + "  and groups=" + id + " order by orders asc");
            DDLFatherID.DataSource = ds;
            DDLFatherID.DataTextField = "Name";
            DDLFatherID.DataValueField = "id";
            DDLFatherID.DataBind();
            lblid.Text = id.ToString();
        }
        protected void BtnSave_Click(object sender, EventArgs e)
        {
            if (TxtMenuName.Text.Trim().Length == 0)
            {
                MessageBox.ShowFail(this,"菜单名称不能为空！");
                return;
            }
            // An empty order, or one PageValidate.IsNumber rejects, becomes "1". For example, " 7
            // " becomes "7" and "x" becomes "1".
            string myord = TxtOrders.Text.Trim();
            if (!string.IsNullOrEmpty(myord))
            {
                if (!PageValidate.IsNumber(myord))
                    myord = "1";
            }
            else
            {
                myord = "1";
            }
            BLL.Menu bll = new BLL.Menu();
            Model.Menu model = new Model.Menu();
            model.FatherMenuId = int.Parse(DDLFatherID.SelectedValue);
            model.Name = TxtMenuName.Text.Trim();
            model.Orders = int.Parse(myord);
            model.keywords = TxtKeywords.Text.Trim();
            model.descript = TxtDes.Text.Trim();
            int types = int.Parse(DDLMenuType.SelectedValue);
            model.Types = types;
            model.url = TxtUrl.Text;
            // lblid carries the group chosen on the first request into this postback.
            model.Groups = int.Parse(lblid.Text);
            model.states = 1;
            model.templateart = templateart.Text;
            model.templatelist = templatelist.Text;
            if (types == 3) //添加单页面自动生成页面
            {
                BLL.Articles artbll = new BLL.Articles();
                // maxid is read before the menu is added and is used as the article's menuid, so
                // it has to equal the id the insert gives the new menu.
                int maxid = bll.GetMaxId()+1;
                // Example: with menu max id 10 and article max id 0, the url is "11_1.html"; with
                // article max id 25, it is "11_26.html".
                model.url = (bll.GetMaxId() + 1) + "_" + (artbll.GetMaxId() == 0 ? 1 : (artbll.GetMaxId()  + 1)) + ".html";
                model.Types = 3;
                bll.Add(model);

                // The page's article is created after its menu, with a fixed author name, authorid
                // 1 and types "3".
                Model.Articles artmodel = new Model.Articles();
                artmodel.addtime = Assistant.GetSystemTime();
                artmodel.keywords = TxtKeywords.Text.Trim();
                artmodel.title = TxtMenuName.Text.Trim();
                artmodel.description = TxtDes.Text;
                artmodel.types = "3";
                artmodel.menuid = maxid;
                artmodel.addtimeunix = Assistant.GetUnixTime();
                artmodel.author = "超级管理员";
                artmodel.authorid = 1;
                artmodel.states = 1;
                artbll.Add(artmodel);
            }else
            bll.Add(model);
            // The redirect passes the group back, so the list shows the menus just added to.
            CALRELIO.Assist.MessageBox.ShowAndRedirect(this, "保存成功", "List.aspx?id=" + lblid.Text);
        }
    }
}
