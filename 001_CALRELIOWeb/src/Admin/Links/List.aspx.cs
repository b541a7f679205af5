/*
 * Shows the link table in a paged grid ordered by the orders column and supports bulk deletion of
 * checked rows. BindData binds the DataSet and then rewrites column 4 of each rendered row into an
 * image tag. Every rebind, whether from first load, paging or delete, repeats that rewrite.
 * GetSelIDlist collects the data keys of the checked rows into a comma list for DeleteList.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using CALRELIO.BLL;

namespace CALRELIO.Web.Admin.Links
{
    public partial class List : Assist.Admin_Login_States_Ctrl
    {
        CALRELIO.BLL.Links bll = new CALRELIO.BLL.Links();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }

        //删除选择项
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            string strIDlist = GetSelIDlist();

            // An empty list means nothing was checked, so no delete is sent.
            if (strIDlist.Trim().Length == 0) return;

            bll.DeleteList(strIDlist);

            BindData();

        }

        //绑定数据
        public void BindData()
        {
            DataSet ds = new DataSet();
            // The "1=1" condition lets the order by clause travel inside the filter string passed
            // to GetList.
            ds = bll.GetList("1=1 order by orders asc");
            gridView.DataSource = ds;
            gridView.DataBind();

            // gridView.Rows holds only the rows of the current page, so only those are rewritten.
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                string pra = gridView.Rows[i].Cells[4].Text;

                // GridView renders an empty cell as "&nbsp;", so rows without a value keep a blank
                // cell.
                if (pra != "&nbsp;")
                {
                    // The cell text is used as the image source, shown 40 pixels wide.
                    gridView.Rows[i].Cells[4].Text = "<img src='" + pra + "'width=\"40\" heigh=\"40\"/>";
                }
            }
        }

        protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {

            // BindData reloads the rows for the new page and applies the image rewrite again.
            gridView.PageIndex = e.NewPageIndex;
            //绑定
            BindData();
        }

        protected void gridView_OnRowCreated(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.Header)
            {

            }
        }


        //绑定删除选择--删除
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

                        // Example: checked rows keyed 2 and 9 build "2,9,", which the trim below
                        // turns into "2,9".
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


    }
}
