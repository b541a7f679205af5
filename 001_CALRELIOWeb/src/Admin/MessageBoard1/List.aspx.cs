/*
 * Lists all guestbook messages, newest first, in a paged grid, and deletes the ticked ones in one
 * call. GetSelIDlist reads the "DeleteThis" checkbox of each row on the current page and joins the
 * DataKeys of the ticked rows with commas. btnDelete_Click passes that list to DeleteList and
 * rebinds the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using CALRELIO.BLL;
using CALRELIO.Model;
namespace CALRELIO.Web.Admin.MessageBoard
{
public partial class List :CALRELIO.Assist.Admin_Login_States_Ctrl
{
    /// <summary>
    /// One shared business object serves the list, the delete and each rebind.
    /// </summary>
    CALRELIO.BLL.U_Msg bll = new CALRELIO.BLL.U_Msg();
    protected void Page_Load(object sender, EventArgs e)
   {
       if (!Page.IsPostBack)
       {
           BindData();
       }
   }
   protected void btnSearch_Click(object sender, EventArgs e)
   {
       // Reruns the same unfiltered query; no search input is read.
       BindData();
   }

   protected void btnDelete_Click(object sender, EventArgs e)
   {
       string id = GetSelIDlist();
       // An empty selection returns before DeleteList is called.
       if (id.Trim().Length == 0) return;
       this.bll.DeleteList(id);
       BindData();
   }
   #region
   public void BindData()
   {
       DataSet ds = new DataSet();
       // The empty DataSet made on the line above is replaced by the query result.
       ds = bll.GetList("1=1 order by id desc");

       gridView.DataSource = ds;
       gridView.DataBind();

   }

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
       // Every row, the header included, gets a white background.
       e.Row.Attributes.Add("style", "background:#FFF");

       if (e.Row.RowType == DataControlRowType.DataRow)  //判断当前行是否是数据行
       {
           // Each data row needs a LinkButton1 in its template; if it is missing the cast is null
           // and the next line throws.
           LinkButton DeleteButton = (LinkButton)e.Row.FindControl("LinkButton1");
           // A false answer in the browser's confirm dialog cancels the delete postback.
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

   #endregion
   #region
   /// <summary>
   /// 获取选中的ID列表
   /// </summary>
   /// <returns></returns>
   private string GetSelIDlist()
   {
       string IDlist = "";
       bool havevalues = false;
       // Only rows of the page now shown are checked.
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
       // Example: keys 3 and 7 ticked give "3,7,", which becomes "3,7".
       if (havevalues == true)
           IDlist = IDlist.Substring(0, IDlist.LastIndexOf(","));
       return IDlist;
   }
   #endregion
}
}
