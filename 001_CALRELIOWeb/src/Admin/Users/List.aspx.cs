/*
 * Admin list of every user, newest first. Deleting collects the checked rows' keys into a
 * comma-separated list, passes it to one DeleteList call and then rebinds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CALRELIO.Web.Admin.Users
{
    public partial class List : CALRELIO.Assist.Admin_Login_States_Ctrl
    {
        /// <summary>
        /// Used by the delete handler; BindData makes its own local instance, which hides this
        /// field.
        /// </summary>
        private BLL.U_Users bll = new BLL.U_Users();
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            DataSet ds = new DataSet();
            BLL.U_Users bll=new BLL.U_Users();
            // "1=1" matches every row, so the filter adds only the ordering.
            ds =bll.GetList("1=1   order by id desc");
            this.gridView.DataSource = ds;
            gridView.DataBind();
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {

            string id = GetSelIDlist();
            // Nothing checked means nothing is deleted and no rebinding happens.
            if (id.Trim().Length == 0)
                return;

                // Example: checked users 4 and 9 give "4,9", which is deleted in a single call.
                bll.DeleteList(id);
                BindData();

        }
        protected void gridView_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before rebinding, or the grid would show the old
            // page.
            gridView.PageIndex = e.NewPageIndex;
            BindData();
        }
        protected void gridView_OnRowCreated(Object Sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {


            }
        }

        protected void gridView_RowDataBound(Object sender, GridViewRowEventArgs e)
        {

            // Every row, header included, gets a white background.
            e.Row.Attributes.Add("style", "background:#FFF");
        }

        protected void gridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
        }

        /// <summary>
        /// Collects the data keys of the checked rows, comma-separated, with the trailing comma
        /// removed; returns "" when no row is checked.
        /// </summary>
        private string GetSelIDlist()
        {
            string IDlist="";
            bool flagSel = false;
            //遍历 GridView 控件的所有行。
            for (int i = 0; i < this.gridView.Rows.Count; i++)
            {
                CheckBox cb = (CheckBox)gridView.Rows[i].FindControl("DeleteThis");
                if (cb != null && cb.Checked == true)               
                {
                    flagSel = true;
                    if (gridView.DataKeys[i].Value != null)
                    {
                        IDlist += gridView.DataKeys[i].Value.ToString() + ",";
                    }
                }
            }
            if (flagSel) IDlist = IDlist.Substring(0, IDlist.LastIndexOf(","));       
            return IDlist;
        }
    }
}
