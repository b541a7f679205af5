/*
 * Lists articles of type 4, newest first, in a paged grid, and deletes the ticked rows in one
 * call. GetSelIDlist reads the "DeleteThis" checkbox of each row on the current page and joins the
 * DataKeys of the ticked rows into a comma-separated string. btnDelete_Click passes that string to
 * DeleteList and rebinds so the removed rows disappear.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CALRELIO.BLL;
using CALRELIO.Model;
namespace CALRELIO.Web.Admin.Articles
{
public partial class List_Duan :CALRELIO.Assist.Admin_Login_States_Ctrl
{
   CALRELIO.BLL.Articles bll = new CALRELIO.BLL.Articles();
   protected void Page_Load(object sender, EventArgs e)
   {
       if (!Page.IsPostBack)
       {
           BindData(); 
       }
   }

   #region 绑定数据

   protected void BindData()
   {
       // Reloads the full filtered list on every bind, so paging and deleting both work by
       // rebinding.
       gridView.DataSource = bll.GetList("1=1 and types=4  order by id desc");
       gridView.DataBind();
   }

   protected void btnDelete_Click(object sender, EventArgs e)
   {
       string id = GetSelIDlist();
       // With nothing ticked the method returns without deleting anything.
       if (id.Trim().Length == 0) return;
       this.bll.DeleteList(id);
       BindData();
   }
   #endregion

   #region GridView相关属性、函数等
   /// <summary>
   /// 按分页进行重新查询的函数事件
   /// </summary>
   /// <param name="sender"></param>
   /// <param name="e"></param>
   protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
   {
       // The new page index must be set before BindData, or the grid redraws the old page.
       gridView.PageIndex = e.NewPageIndex;
       BindData();
   }
   /// <summary>
   /// gridView 的RowCreated事件，判断e.Row的RowType属性是否是Header
   /// </summary>
   /// <param name="sender"></param>
   /// <param name="e"></param>
   protected void gridView_OnRowCreated(Object sender, GridViewRowEventArgs e)
   {

       if (e.Row.RowType == DataControlRowType.Header)  //判断当前行是否是标题行
       {
       }
   }

   /// <summary>
   /// gridView 的RowDataBound事件，判断RowType == DataControlRowType.DataRow 则为删除按钮添加确认提示。
   /// </summary>
   /// <param name="sender"></param>
   /// <param name="e"></param>
   protected void gridView_RowDataBound(Object sender, GridViewRowEventArgs e)
   {
       // This runs for every row type, header included.
       e.Row.Attributes.Add("style", "background:#FFF");

       if (e.Row.RowType == DataControlRowType.DataRow)  //判断当前行是否是数据行
       {
           // Each data row's template must contain a LinkButton1; if it is missing the cast yields
           // null and the next line throws. Returning false from the confirm cancels the postback.
           LinkButton DeleteButton = (LinkButton)e.Row.FindControl("LinkButton1");
           DeleteButton.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
       }
   }
   /// <summary>
   /// GridView 行删除事件
   /// </summary>
   /// <param name="sender"></param>
   /// <param name="e"></param>
   protected void gridView_RowDeleting(Object sender, GridViewDeleteEventArgs e)
   {
   }
   #endregion

   #region
   /// <summary>
   /// 获取选中的ID列表
   /// </summary>
   /// <returns></returns>
   private string GetSelIDlist()
   {
       // Example: ticked rows with keys 5 and 9 build "5,9,", and the trailing comma is then cut
       // to give "5,9".
       string IDlist = "";
       bool havevalues = false;
       // Rows holds only the current page, so only ticks on the visible page are collected.
       for (int i = 0; i < gridView.Rows.Count; i++)
       {
           CheckBox cb = (CheckBox)gridView.Rows[i].FindControl("DeleteThis");
           if (cb != null && cb.Checked)
           {
               havevalues = true;
               if (gridView.DataKeys[i].Value != null)
                   IDlist = IDlist + gridView.DataKeys[i].Value.ToString() + ",";
           }
       }
       // Cuts everything from the last comma on, which is the trailing separator.
       if (havevalues == true)
           IDlist = IDlist.Substring(0, IDlist.LastIndexOf(","));
       return IDlist;
   }
   #endregion
}
}
