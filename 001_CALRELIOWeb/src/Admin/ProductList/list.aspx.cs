/*
 * Lists products with states 1, leaving out id 1, in a paged grid, shows each row's parent by name
 * and supports bulk deletion of checked rows. BindData binds the data and then calls DataCtrl,
 * which reads each row's column 3 value as a product id and replaces it with that product's name.
 * Every rebind, whether from paging, search or delete, repeats the lookup.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;

namespace CALRELIO.Web.Admin.ProductList
{
    public partial class List : Admin_Login_States_Ctrl
    {
        CALRELIO.BLL.ProductList bll = new CALRELIO.BLL.ProductList();


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }


        public void BindData()
        {
            DataSet ds = new DataSet();
            // The filter is fixed, so the search handler reloads the same rows.
            ds = bll.GetList("states=1  and id!=1");
            gridView.DataSource = ds;
            gridView.DataBind();
            // DataCtrl must run after DataBind, because it edits the cells of the rows just
            // created.
            DataCtrl();
        }

        #region 绑定DataGrid

        private void DataCtrl()
        {
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                Model.ProductList model = new Model.ProductList();
                // Column 3 must hold an integer id, or int.Parse throws.
                string fatherid = gridView.Rows[i].Cells[3].Text;

                // Each visible row makes one GetModel call, so a page of 10 rows makes 10 lookups.
                model = bll.GetModel(int.Parse(fatherid));
                if (model == null)
                {
                    // A parent id with no matching product is shown as deleted instead of as the
                    // raw number.
                    gridView.Rows[i].Cells[3].Text = "已删除";
                }
                else
                {
                    gridView.Rows[i].Cells[3].Text = model.name;
                }


            }

        }
        #endregion

        protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gridView.PageIndex = e.NewPageIndex;
            BindData();
        }

        protected void gridView_OnRowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {

            }
        }

        protected void gridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Attributes.Add("style", "background:#FFF");
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton btnDelete = (LinkButton)e.Row.FindControl("LinkButton1");
                btnDelete.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
            }
        }

        protected void gridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

        }

        //得到被选择的ID列表
        private string GetSelIDlist()
        {
            string strIDlist = "";
            bool isSelected = false;
            for (int i = 0; i < gridView.Rows.Count; i++)
            {

                CheckBox cb = (CheckBox)gridView.Rows[i].FindControl("DeleteThis");

                if (cb != null && cb.Checked)
                {
                    isSelected = true;
                    if (gridView.DataKeys[i].Value != null)
                    {

                        // Example: checked rows keyed 4 and 12 build "4,12,", which the trim below
                        // turns into "4,12".
                        strIDlist += gridView.DataKeys[i].Value.ToString() + ",";

                    }

                }

            }

            //去掉最后一个","

            if (isSelected)
            {

                strIDlist = strIDlist.Substring(0, strIDlist.LastIndexOf(","));

            }

            return strIDlist;

        }
        //删除选择项
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            string strIDlist = GetSelIDlist();

            // Nothing checked gives an empty list, and the delete is skipped.
            if (strIDlist.Trim().Length == 0) return;

            bll.DeleteList(strIDlist);

            BindData();

        }
       
        //查询
        protected void btnSearch_Click(object sender, EventArgs e)
        {
           
            // Rebinds with the same fixed filter; no search term is read here.
            BindData();
        }
    }
}
