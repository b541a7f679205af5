/*
 * Admin grid of User_Work_Info rows for users whose store flag is 1. The first GET binds the grid.
 * Paging and bulk delete both call BindData again, because the grid's data source is set in code
 * and is not kept between postbacks. For bulk delete, GetSelIDlist collects the data keys of
 * checked rows into a comma-separated string and passes it to DeleteList.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;
namespace CALRELIO.Web.Admin.audit
{
    public partial class List :Admin_Login_States_Ctrl
    {
        /// <summary>
        /// One business object per page instance, shared by BindData and btnDelete_Click.
        /// </summary>
        private CALRELIO.BLL.User_Work_Info bll = new CALRELIO.BLL.User_Work_Info();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }
        /// <summary>
        /// The filter is a raw SQL fragment that GetList puts into its query: it keeps work info
        /// rows whose userid belongs to a user with store=1.
        /// </summary>
        public void BindData()
        {
            //根据需求自定义的查询条件
            gridView.DataSource = bll.GetList("userid in ( select users.[id] from users where store=1  ) ");
            gridView.DataBind();
        }
        /// <summary>
        /// 改变页数
        /// </summary>
        protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new index only takes effect once the grid is rebound on the next line.
            gridView.PageIndex = e.NewPageIndex;
            BindData();
        }
        protected void gridView_OnRowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {

            }
        }
        /// <summary>
        /// 数据绑定的时候发生
        /// </summary>
        protected void gridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // This runs for every row type, header and footer included, not only data rows.
            e.Row.Attributes.Add("style", "background:#FFF");
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Each data row must contain a LinkButton1; otherwise lb is null and the next line
                // throws.
                LinkButton lb = (LinkButton)e.Row.FindControl("LinkButton1");
                // When the browser's confirm returns false, the click is cancelled and no postback
                // happens.
                lb.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
            }
        }
        protected void gridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {


        }
        /// <summary>
        /// Builds the list by row index, reading the checkbox and DataKeys at the same index.
        /// Example: rows 0 and 2 checked with keys 5 and 9 give "5,9," and then "5,9".
        /// </summary>
        private string GetSelIDlist()
        {
            string strTemp = "";
            bool ifSelected = false;
            for (int i = 0; i < this.gridView.Rows.Count; i++)
            {
                CheckBox cbTemp = (CheckBox)this.gridView.Rows[i].FindControl("DeleteThis");
                if (cbTemp != null && cbTemp.Checked)
                {
                    ifSelected = true;
                    if (this.gridView.DataKeys[i].Value != null)
                    {
                        strTemp += this.gridView.DataKeys[i].Value.ToString() + ",";
                    }
                }
            }
            if (ifSelected)
            {
                // Cuts the trailing comma left by the loop.
                strTemp = strTemp.Substring(0, strTemp.LastIndexOf(","));
            }
            return strTemp;
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            string strTemp = GetSelIDlist();
            // With nothing checked the string is empty, so nothing is deleted and the grid is not
            // rebound.
            if (strTemp.Trim().Length == 0) return;
            bll.DeleteList(strTemp);
            BindData();
        }
        protected void CheckAll_CheckedChanged(object sender, EventArgs e)
        {



        }
    }
}
