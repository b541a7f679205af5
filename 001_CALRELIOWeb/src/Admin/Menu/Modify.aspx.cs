/*
 * Admin edit form for one menu entry. On the first GET, dataBind loads the menu chosen by the id
 * parameter and fills the text boxes. It also fills the parent drop-down with menus from the same
 * group. The menu id and group are kept in two labels, which persist across the postback, so
 * BtnSave_Click can rebuild a full Menu model from the form and labels. It then saves that model
 * with Update and returns to the group's list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.BLL;
using CALRELIO.Assist;
using CALRELIO.Model;

namespace CALRELIO.Web.Admin.Menu
{
    public partial class Modify : Admin_Login_States_Ctrl
    {
        private CALRELIO.BLL.Menu bll = new CALRELIO.BLL.Menu();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    // Convert.ToInt32 throws on a non-numeric id; a missing or blank id leaves the
                    // form unfilled.
                    int Id = Convert.ToInt32(Request.Params["id"]);
                    dataBind(Id);
                }

            }
        }
        private void dataBind(int Id)
        {
            CALRELIO.Model.Menu model = bll.GetModel(Id);
            // If no menu has this id, the form stays empty and only the failure message is shown.
            if (model == null)
            {
                MessageBox.ShowFail(this, "菜单不存在");
                return;
            }

            this.TxtDes.Text = model.descript;
            this.TxtKeywords.Text = model.keywords;
            this.TxtMenuName.Text = model.Name;
            this.TxtOrders.Text = model.Orders.ToString();
            this.TxtUrl.Text = model.url;
            this.templatelist.Text = model.templatelist;
            this.templateart.Text = model.templateart;
            this.DDLMenuType.SelectedValue = model.Types.ToString();
            // A menu of type 3 gets a read-only URL box; the value is still posted back and saved.
            if (model.Types == 3)
            {
                this.TxtUrl.Enabled = false;
            }
            // LblId and LblGroup carry the id and group to BtnSave_Click, which parses both.
            this.LblId.Text = Id.ToString();
            this.LblGroup.Text = model.Groups.ToString();
            // The parent choices are menus whose FatherMenuId and groups both equal this menu's
            // group, ordered by orders.
            this.DDLFatherID.DataSource = bll.GetList("FatherMenuId=" + model.Groups + "  and groups=" + model.Groups + "  order by orders asc");
            this.DDLFatherID.DataTextField = "Name";
            this.DDLFatherID.DataValueField = "id";
            this.DDLFatherID.DataBind();
            // SelectedValue must be set after DataBind. A FatherMenuId that is not among the bound
            // items makes this setter throw ArgumentOutOfRangeException.
            this.DDLFatherID.SelectedValue = model.FatherMenuId.ToString();
        } protected void BtnSave_Click(object sender, EventArgs e)
        {
            if (TxtMenuName.Text.Trim().Length == 0)
            {
                MessageBox.ShowFail(this, "菜单名称不能为空！");
                return;
            }
            // The order falls back to 1 when blank or when PageValidate.IsNumber rejects it. For
            // example, "abc" becomes 1 and "7" stays 7.
            string strorders = TxtOrders.Text.Trim();
            if (!string.IsNullOrEmpty(strorders))
            {
                if (!PageValidate.IsNumber(strorders))
                {
                    strorders = "1";
                }
            }
            else
            {
                strorders = "1";
            }
            CALRELIO.Model.Menu model = new CALRELIO.Model.Menu();
            model.Id =int.Parse( LblId.Text);
            model.FatherMenuId = int.Parse(DDLFatherID.SelectedValue);
            model.Name = TxtMenuName.Text.Trim();
            model.Orders = int.Parse(strorders);
            model.keywords = TxtKeywords.Text.Trim();
            model.descript = TxtDes.Text.Trim();
            model.Types = int.Parse(DDLMenuType.SelectedValue);
            model.url = TxtUrl.Text;
            model.Groups = int.Parse(LblGroup.Text);
            // Saving always sets states to 1, whatever it was before.
            model.states = 1;
            model.templateart = templateart.Text;
            model.templatelist = templatelist.Text;

            // This local object hides the field of the same name; both are plain Menu business
            // objects.
            CALRELIO.BLL.Menu bll = new CALRELIO.BLL.Menu();
            // The result of Update is not read, so the success message follows any call that
            // returns.
            bll.Update(model);
            MessageBox.ShowAndRedirect(this, "保存成功", "List.aspx?id=" + LblGroup.Text);

          
        }
    }
}
