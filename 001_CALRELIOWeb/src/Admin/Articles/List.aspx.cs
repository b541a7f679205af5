/*
 * Admin page that lists articles whose types value is 1 or 2 in a GridView. The admin can filter
 * them by menu or by title keyword, and can delete the rows ticked on the current page. Every path
 * that fills the grid calls DataBind first and DataCtrl second, because DataCtrl rewrites the
 * rendered menu-id cells into menu names. The two business-layer objects are fields, created once
 * per request and shared by all handlers. The optional type query parameter narrows both the grid
 * and the menu drop-down.
 */
using CALRELIO.Assist;
using CALRELIO.BLL;
using CALRELIO.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALRELIO.Web.Admin.Articles
{
    public partial class List : Admin_Login_States_Ctrl
    {
        CALRELIO.BLL.Articles bll = new CALRELIO.BLL.Articles();
        CALRELIO.BLL.Menu menuBll = new CALRELIO.BLL.Menu();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first load lets postbacks keep the grid's ticked checkboxes and
            // the drop-down's selected value, which the delete and search handlers read.
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }
        /// <summary>
        /// 绑定数据到控件中
        /// </summary>
        protected void BindData()
        {
            // With a non-empty type, Convert.ToInt32 parses it. Because of the extra "types in
            // (1,2)" clause, any other number gives an empty grid and an empty drop-down.
            if (Request.Params["type"] != null && Request.Params["type"].Trim() != "")
            {
                int type = Convert.ToInt32(Request.Params["type"]);
                gridView.DataSource = bll.GetList("types=" + type + " and types in (1,2) order by id desc");
                gridView.DataBind();

                DDLSearch.DataSource = menuBll.GetList("  types= " + type + " and types in (1,2)   order by orders asc");

            }
            else
            {
                // Without a type, every type 1 or 2 article is shown, and the menus with id 1 and
                // 2 are left out of the drop-down.
                DDLSearch.DataSource = menuBll.GetList("   id!=1 and id!=2 and types in (1,2)  order by orders asc");
                gridView.DataSource = bll.GetList("1=1 and types in (1,2)  order by id desc");
                gridView.DataBind();
            }
            // Both branches share these bindings: the drop-down shows each menu's Name and posts
            // back its Id, which BtnSearchID_Click parses.
            DDLSearch.DataTextField = "Name";
            DDLSearch.DataValueField = "Id";
            DDLSearch.DataBind();
            DataCtrl();
        }
        /// <summary>
        /// Replaces the fourth cell of each visible row, which holds the article's menu id as text
        /// after binding, with that menu's name. GridView renders an empty or null field as
        /// "&amp;nbsp;", which gets the top-level label. An id with no menu record gets the
        /// missing-menu label. It queries the menu layer once per row, and only rows of the current
        /// page are touched.
        /// </summary>
        protected void DataCtrl()
        {
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                string m = gridView.Rows[i].Cells[3].Text;
                if (m != "&nbsp;")
                {
                    CALRELIO.Model.Menu mode = menuBll.GetModel(int.Parse(m));
                    if (mode != null)
                    {
                        gridView.Rows[i].Cells[3].Text = mode.Name;
                    }
                    else
                    {
                        gridView.Rows[i].Cells[3].Text = "菜单丢失";
                    }
                }
                else
                {
                    gridView.Rows[i].Cells[3].Text = "顶级目录";
                }
            }
        }
        /// <summary>
        /// Deletes the ticked rows' keys as one comma-separated list, then rebinds so the grid and
        /// menu names reflect the change. When nothing is ticked it returns without touching the
        /// data.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            String selid = GetSelIDlist();
            if (selid.Trim().Length == 0) return;
            bll.DeleteList(selid);
            BindData();
        }
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The page index is set before rebinding so that DataBind shows the requested page of
            // the freshly queried list.
            gridView.PageIndex = e.NewPageIndex;
            this.BindData();
        }
        protected void gridView_OnRowCreated(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridView_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            // Every row, header included, gets a white background. Data rows also get a
            // client-side confirm on LinkButton1, so the browser cancels the click unless the
            // admin agrees.
            e.Row.Attributes.Add("style", "background:#FFF");
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton LinkButton1 = (LinkButton)e.Row.FindControl("LinkButton1");
                LinkButton1.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
            }
        }
        protected void gridView_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
        }

        /// <summary>
        /// 获取要删除数据的ID。逗号分隔
        /// </summary>
        /// <returns></returns>
        private string GetSelIDlist()
        {
            // Walks the current page's rows and appends the DataKeys value of each row whose
            // DeleteThis box is ticked. For keys 5 and 9 the loop builds "5,9,", and the trailing
            // comma is cut to give "5,9". With no box ticked the result stays empty, which
            // btnDelete_Click uses as its stop signal.
            string selidlist = "";
            bool IsHaveSelectThis = false;
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                CheckBox chbSel = (CheckBox)gridView.Rows[i].FindControl("DeleteThis");
                if ((chbSel != null) && (chbSel.Checked))
                {
                    IsHaveSelectThis = true;
                    if (gridView.DataKeys[i].Value != null)
                    {
                        selidlist += gridView.DataKeys[i].Value.ToString() + ",";
                    }
                }

            }
            if (IsHaveSelectThis)
            {
                selidlist = selidlist.Substring(0, selidlist.LastIndexOf(","));
            }
            return selidlist;
        }

        protected void BtnSearchID_Click(object sender, EventArgs e)
        {
            int menuId;
            // A failed parse leaves menuId at 0, so the query runs with menuid=0.
            int.TryParse(DDLSearch.SelectedValue, out menuId);
            gridView.DataSource = bll.GetList("menuid=" + menuId + " and types in (1,2) order by id desc");
            gridView.DataBind();
            DataCtrl();
        }

        protected void BtnSearchKey_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSKeyword.Text))
            {
                MessageBox.Show(this,"请输入要搜索的字段" );
            }
            else
            {
                // Single quotes in the trimmed keyword are doubled to fit inside the SQL string
                // literal, so O'Neil becomes O''Neil. An empty box only shows a prompt and leaves
                // the grid as it is.
                gridView.DataSource = bll.GetList("title like '%" + txtSKeyword.Text.Trim().Replace("'", "''") + "%' and types in (1,2) order by id desc");
                gridView.DataBind();
                DataCtrl();
            }
        }
    }
}
