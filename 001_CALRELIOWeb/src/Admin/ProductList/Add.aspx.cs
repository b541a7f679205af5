/*
 * Admin form that adds a ProductList entry. On the first GET, the parent drop-down is filled with
 * entries whose fatherid is 1 and states is 1, highest orders first. Saving builds a model from
 * the selected parent, the trimmed name and the order, with states set to 1. It then passes the
 * model to Add and either redirects to the list or shows a failure.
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

namespace CALRELIO.Web.Admin.ProductList
{
    public partial class Add : CALRELIO.Assist.Admin_Login_States_Ctrl
    {
        private CALRELIO.BLL.ProductList bll = new CALRELIO.BLL.ProductList();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindData();
            }

        }

        private void BindData()
        {
            // Only entries directly under fatherid 1 are offered as parents.
            DDLPro.DataSource = bll.GetList("fatherid=1 and states=1 order by orders desc");
            DDLPro.DataTextField = "name";
            DDLPro.DataValueField = "id";
            DDLPro.DataBind();
        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            CALRELIO.Model.ProductList productlistmodel = new CALRELIO.Model.ProductList();
            productlistmodel.fatherid = int.Parse(DDLPro.SelectedValue);
            productlistmodel.name = TxtProName.Text.Trim();
            // int.Parse throws FormatException on a blank or non-numeric order; no default is
            // applied here.
            productlistmodel.orders = int.Parse(TxtOrders.Text.Trim());
            productlistmodel.states = 1;
            // Add returns a bool, and the page picks the success redirect or the failure message
            // from it.
            if (bll.Add(productlistmodel))
            {
                MessageBox.ShowAndRedirects(this, "添加成功！", "list.aspx");
            }
            else
            {
                MessageBox.ShowFail(this,"添加失败，请重试。");
            }
        }
}
}
