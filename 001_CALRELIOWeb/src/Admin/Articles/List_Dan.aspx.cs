/*
 * Lists the articles whose types value is 3, newest id first, in a paged grid, and lets an admin
 * delete the checked rows in one batch. Page_Load binds only on the first request, because the
 * grid keeps its rows in view state across postbacks. Deleting and paging both call BindData again
 * so the grid shows the current table. Each row's delete link gets a browser confirm prompt, but
 * RowDeleting does no work, so rows are removed through btnDelete_Click, which passes
 * GetSelIDlist's comma-joined keys to DeleteList.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;

namespace CALRELIO.Web.Admin.Articles
{
    public partial class List_Dan : Admin_Login_States_Ctrl
    {
        /// <summary>
        /// One business-layer instance serves both the bind and the delete handlers of a request.
        /// </summary>
        private CALRELIO.BLL.Articles bll = new CALRELIO.BLL.Articles();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }

        #region 绑定资料
        protected void BindData()
        {
            // The text is handed to GetList as a where condition with its ordering appended, so
            // rows with types 3 come back with the highest id first.
            gridView.DataSource = bll.GetList("1=1 and types=3  order by id desc");
            gridView.DataBind();
        }
        #endregion

        #region 删除
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            string DelList = GetSelIDlist();
            // An empty list means no box was checked, and returning here skips both the delete and
            // the rebind.
            if (DelList.Trim().Length == 0) return;//没有选择
            bll.DeleteList(DelList);
            BindData();
        }
        #endregion

        #region 页面索引变化
        protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new index must be set before rebinding, or the grid would show the old page
            // again.
            this.gridView.PageIndex = e.NewPageIndex;
            BindData();
        }
        #endregion

        #region 行创建时事件
        protected void gridView_OnRowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
            }
        }

        #endregion

        #region 数据绑定事件
        protected void gridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Attributes.Add("style", "background:#FFF");
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton delbut = (LinkButton)e.Row.FindControl("LinkButton1");
                delbut.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
            }
        }
        #endregion

        #region 单行删除
        protected void gridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            //不需要，这个标签页只允许批量
        }
        #endregion

        #region 获取已经选择的项目的列表,用逗号分隔
        private string GetSelIDlist()
        {
            string strDelete = "";
            bool isSelected = false;
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                // The checkbox named DeleteThis sits in row i, and DataKeys[i] holds that same
                // row's key, so the two indexes line up.
                CheckBox cb = (CheckBox)gridView.Rows[i].FindControl("DeleteThis");
                if (cb != null && cb.Checked)
                {
                    isSelected = true;
                    if (gridView.DataKeys[i].Value != null)
                    {
                        strDelete = strDelete + gridView.DataKeys[i].Value.ToString() + ",";//逗号分隔，变量存读	
                    }
                }
            }

            //去掉最后一个逗号
            if (isSelected)
            {
                // The trailing comma is cut off, so checked rows with keys 5 and 9 build "5,9,"
                // and return "5,9".
                strDelete = strDelete.Substring(0, strDelete.LastIndexOf(","));
            }
            return strDelete;
        }
        #endregion
    }
}
