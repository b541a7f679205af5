/*
 * Admin list of active menus in one group, which comes from the `id` query value and defaults to
 * 1. Menus 1 and 2 are excluded and the newest are shown first. After binding, BindData swaps the
 * parent id in cell 3 for the parent's name and turns the type in cell 4 into its label. Deleting
 * removes the checked menus that have no articles and names the others in one message. The group
 * is kept in lblid, so paging and rebinding after a delete stay in that group.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace CALRELIO.Web.Admin.Menu
{
    public partial class List : CALRELIO.Assist.Admin_Login_States_Ctrl
    {
        /// <summary>
        /// bll is shared by all handlers, and model is reused as scratch for the parent lookup on
        /// each row.
        /// </summary>
        private BLL.Menu bll = new BLL.Menu();
        private Model.Menu model = new Model.Menu();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                 
                    int id = Convert.ToInt32(Request.Params["id"]);
                    BindData(id);
                }
                else
                {
                    BindData(1);
                }
              
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            BLL.Articles artbll = new BLL.Articles();
            string[] arrval;
            string notCanDel = "";
            string slectval = GetSelIDlist();
            // Nothing checked means nothing to do.
            if (slectval.Trim().Length == 0)
                return;
            if (slectval.IndexOf(',') == -1)
            {
                // Any article whose menuid equals this menu keeps the menu, and its name is added
                // to the message.
                if (artbll.GetList("menuid=" + slectval).Tables[0].Rows.Count > 0)
                {
                    notCanDel = notCanDel + "菜单" + bll.GetModel(Int32.Parse(slectval)).Name +",";
                }
                else
                {
                    bll.Delete(Int32.Parse(slectval));
                }
            }
            else
            {
                // Example: "5,9" where menu 9 has articles deletes 5 and leaves notCanDel as "菜单"
                // plus 9's name and a comma.
                arrval= slectval.Split(',');
                for (int i = 0; i < arrval.Length; i++)
                {
                    if (artbll.GetList("menuid=" + arrval[i]).Tables[0].Rows.Count > 0)
                    {
                        notCanDel = notCanDel + "菜单" + bll.GetModel(Int32.Parse(arrval[i])).Name + ",";
                        
                    }
                    else
                    {
                        bll.Delete(Int32.Parse(arrval[i]));
                    }
                }

            }
            if (notCanDel != "")
            {
                // The message is shown, but rebinding still runs, so the deletions that did
                // succeed appear in the list.
                CALRELIO.Assist.MessageBox.ShowFail(this, notCanDel + "不可删除，因为有文章，请先删除文章。");
            }
            BindData(Int32.Parse(lblid.Text));
            
        }

        public void BindData(int id)
        {
            DataSet ds = new DataSet();
            // Only rows with states=1 in the given group are listed, and ids 1 and 2 are never
            // shown.
            ds = bll.GetList("groups="+ id +" and states=1 and id!=1 and id!=2 order by id desc ");
            gridView.DataSource = ds;
            gridView.DataBind();

            // Only the rows of the current page are in gridView.Rows, so each page change needs
            // BindData again to swap ids for names.
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                // Cell 3 must hold the bound parent id; int.Parse throws if it is not numeric.
                model = bll.GetModel(int.Parse(gridView.Rows[i].Cells[3].Text));

                if (model != null)
                {
                    gridView.Rows[i].Cells[3].Text = model.Name;
                }
                else
                {
                    gridView.Rows[i].Cells[3].Text = "父类不存在";
                }
                gridView.Rows[i].Cells[4].Text = Assist.Assistant.MenuType(gridView.Rows[i].Cells[4].Text);
            }
            lblid.Text = id.ToString();
            // Group 1 links to plain Add.aspx, and any other group links to Add.aspx?id=2; for
            // example, id 7 also gives ?id=2.
            lbladd.Text = " <a href='Add.aspx" + (id == 1 ? "" : "?id=2") + "'>                        添加</a>";
        }
        protected void gridView_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            gridView.PageIndex = e.NewPageIndex;
            // The new page is bound with the group from lblid.
            BindData(int.Parse(lblid.Text));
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

            //设置确认提示框
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton lkbDel = (LinkButton)e.Row.FindControl("LinkButton1");
                // If the confirm dialog returns false, the browser cancels the delete postback.
                lkbDel.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
            }
        }

        protected void gridView_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
        }

        /// <summary>
        /// Collects the data keys of the checked rows, comma-separated. Example: rows with keys 3
        /// and 8 checked give "3,8", and no checked rows give "".
        /// </summary>
        private string GetSelIDlist()
        {
            string IDlist = "";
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
            // Removes the trailing comma left by the loop.
            if (flagSel) IDlist = IDlist.Substring(0, IDlist.LastIndexOf(","));
            return IDlist;
        }
    }
}
