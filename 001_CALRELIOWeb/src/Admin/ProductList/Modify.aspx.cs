/*
 * Edits one product category. ShowInfo fills the parent dropdown with rows where fatherid is 1 and
 * states is 1, ordered by orders descending. It then selects the record's current parent, fills
 * the name and order boxes and keeps the id in lblid for the postback. BtnSave_Click builds a
 * fresh model from the form with states set to 1 and passes it to Update.
 */
using System;
using System.Web;
 
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;

namespace CALRELIO.Web.Admin.ProductList
{
    public partial class Modify : Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {                
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    int Id =Convert.ToInt32(Request.Params["id"]);
                    ShowInfo(Id);
                }
            }
        }

        #region 赋值操作
        private void ShowInfo(int id)
        {
            CALRELIO.BLL.ProductList bll = new CALRELIO.BLL.ProductList();
            DDLPro.DataSource = bll.GetList("fatherid=1 and states=1 order by orders desc");
            DDLPro.DataTextField = "name";
            DDLPro.DataValueField = "id";
            // DataBind has to run before SelectedValue is set, because the parent's id must
            // already be among the list items.
            DDLPro.DataBind();

            CALRELIO.Model.ProductList model = bll.GetModel(id);
            this.DDLPro.SelectedValue = model.fatherid.ToString();           
            this.TxtOrders.Text = model.orders.ToString();          
            this.TxtProName.Text = model.name;
            this.lblid.Text = id.ToString();
            DDLPro.SelectedValue = model.fatherid.ToString();
        }
        #endregion

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            // The model is new rather than loaded, so any column not assigned below reaches Update
            // with its default value.
            CALRELIO.Model.ProductList model = new CALRELIO.Model.ProductList();

            model.id = int.Parse(lblid.Text);
            model.name = TxtProName.Text ;
            model.fatherid = int.Parse(DDLPro.SelectedValue);
            // int.Parse throws FormatException if the order box holds anything other than a whole
            // number.
            model.orders = int.Parse( TxtOrders.Text);
            model.states = 1;




            CALRELIO.BLL.ProductList bll = new CALRELIO.BLL.ProductList();
            if (bll.Update(model))
                MessageBox.ShowAndRedirect(this, "修改成功！", "list.aspx");
            else
                MessageBox.ShowFail(this, "修改失败");
        } 
    }
}
