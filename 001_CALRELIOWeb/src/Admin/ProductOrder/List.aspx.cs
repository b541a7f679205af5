/*
 * Admin page that lists every record from the K2_Order_List layer, newest id first, and lets the
 * admin delete the rows ticked on the current page. After each bind, BindData swaps each row's
 * stored address id for the contact details of that address record. Load, search, paging and
 * delete all end in the same BindData, so the address lookup runs again on each of them.
 */
using CALRELIO.Assist;
using CALRELIO.BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALRELIO.Web.Admin.ProductOrder
{
    public partial class List : Admin_Login_States_Ctrl
    {
        K2_Order_List bll = new K2_Order_List();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
          
            // Rebinds the same full list that Page_Load shows; no search input is read here.
            BindData();
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            String selid = GetSelIDlist();
            // An empty list means no row was ticked, so nothing is deleted or rebound.
            if (selid.Trim().Length == 0) return;

            bll.DeleteList(selid);
            BindData();
        }

        /// <summary>
        /// 绑定数据到控件中
        /// </summary>
        public void BindData()
        {
            DataSet ds = new DataSet();
            ds = bll.GetList("1=1 order by id desc");

            gridView.DataSource = ds;
            gridView.DataBind();

            // The fifth cell holds an address id as rendered text, and it is read before being
            // overwritten with the phone number. With a record found, the third, fifth and sixth
            // cells get the name, phone and address. These are HTML-encoded because Cell.Text is
            // written to the page as raw markup. Without a record, only the fourth cell gets the
            // deleted-product message, and the id stays in the fifth. A new Address layer object
            // is created for each row.
            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                CALRELIO.BLL.Address addressBll = new CALRELIO.BLL.Address();
                CALRELIO.Model.Address mode = addressBll.GetModel(Convert.ToInt32(gridView.Rows[i].Cells[4].Text));
                if (mode != null)
                {
                    gridView.Rows[i].Cells[2].Text = HttpUtility.HtmlEncode(mode.name);
                    gridView.Rows[i].Cells[4].Text = HttpUtility.HtmlEncode(mode.phone);
                    gridView.Rows[i].Cells[5].Text = HttpUtility.HtmlEncode(mode.address);
                }
                else
                {
                    gridView.Rows[i].Cells[3].Text = "产品已被删除";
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
            // Setting the index before rebinding shows the requested page, and the address swap
            // then runs for that page's rows.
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
            // Collects the DataKeys values of ticked rows on the current page into a comma list.
            // For example, keys 12 and 40 give "12,40,", which is trimmed to "12,40"; with nothing
            // ticked the result is empty.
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
    }
}
