/*
 * Admin page that lists slide records, optionally of one type, with a link to the add page and a
 * tick-and-delete flow over the current page. BindData picks the query and the add link from the
 * type query parameter, binds, and then rewrites the picture cell of each row into a view link or
 * a no-picture label. Deleting and paging both rebind through it.
 */
using CALRELIO.Assist;
using CALRELIO.BLL;
using CALRELIO.Model;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALRELIO.Web.Admin
{
    public partial class Slide_Manage : Admin_Login_States_Ctrl
    {
        CALRELIO.BLL.SlidePicUrl bll = new CALRELIO.BLL.SlidePicUrl();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }
        /// <summary>
        /// 绑定数据到控件中
        /// </summary>
        public void BindData()
        {
            // A non-numeric type parses to 0 and still takes this branch, so the grid queries
            // types = 0 and the add link carries type=0. Both use the parsed integer, so " 3 "
            // becomes 3.
            if (Request.Params["type"] != null && Request.Params["type"].Trim() != "")
            {
                int type;
                int.TryParse(Request.Params["type"].Trim(), out type);
                gridView.DataSource = bll.GetList("types = " + type + " order by id desc");
                lblAdd.Text = "<a href='Add.aspx?type=" + type + "'> 添加</a>";
            }
            else
            {
                // Without a type, type 1 slides are listed by their orders value rather than by
                // id, and the add link has no type.
                gridView.DataSource = bll.GetList("types = 1 order by orders asc");
                lblAdd.Text ="<a href=\"Add.aspx\"> 添加</a>";
            }
            gridView.DataBind();
            // The fourth cell holds the picture URL. GridView renders an empty value as "&nbsp;",
            // which becomes the no-picture label, and any other value is wrapped in a view link.
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                if (gridView.Rows[i].Cells[3].Text == "&nbsp;")
                {
                    gridView.Rows[i].Cells[3].Text = "没有图片";
                }
                else
                {
                    gridView.Rows[i].Cells[3].Text = "<a href=" + gridView.Rows[i].Cells[3].Text + ">点击查看</a>";
                }
            }
        }
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The index is set before BindData re-queries, so the requested page is shown and its
            // picture cells are rewritten again.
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
            // Every row gets a white background, and data rows' LinkButton1 asks for confirmation
            // in the browser before posting back.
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
            // Builds a comma list from the DataKeys of ticked rows on the current page. For
            // example, keys 3 and 8 give "3,8," and then "3,8"; with nothing ticked it returns an
            // empty string.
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
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // An empty list stops here, so nothing is deleted or rebound when no row is ticked.
            String selid = GetSelIDlist();
            if (selid.Trim().Length == 0) return;

            bll.DeleteList(selid);
            BindData();
        }
        protected void CheckAll_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
