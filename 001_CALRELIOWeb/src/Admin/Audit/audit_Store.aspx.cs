/*
 * Lists the work-info records of users whose users.store is 2 in a paged grid and lets an admin
 * delete the checked rows in bulk. BindData runs on first load, after a page change and after a
 * delete, so the grid is rebuilt from the table each time. GetSelIDlist turns the data keys of the
 * checked rows into a comma list, and btnDelete_Click passes that list to DeleteList.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using CALRELIO.BLL;
using CALRELIO.Assist;

namespace CALRELIO.Web.Admin.Audit
{
    public partial class List_Sotre : Admin_Login_States_Ctrl
    {
        /// <summary>
        /// One business-layer instance per page request, shared by BindData and the delete handler.
        /// </summary>
        User_Work_Info bll = new User_Work_Info();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }

        
        public void BindData()
        {
            //获取数据实体
            gridView.DataSource = bll.GetList("userid in ( select users.[id] from users where store=2 ) ");
            gridView.DataBind();
        }

        protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {

            gridView.PageIndex = e.NewPageIndex;
            // Setting PageIndex alone does not reload the data, so the grid is rebound here.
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
                LinkButton btnAudit = (LinkButton)e.Row.FindControl("LinkButton1");
                // The browser's confirm dialog cancels the postback when the admin declines.
                btnAudit.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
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

                        // Example: checked rows keyed 3 and 7 give "3,7," here, which the trim
                        // below turns into "3,7".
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

            // With nothing checked the list is empty and no delete call is made.
            if (strIDlist.Trim().Length == 0) return;

            bll.DeleteList(strIDlist);

            BindData();

        }
        //全选
        protected void CheckAll_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
