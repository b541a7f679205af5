/*
 * Closes the store of the user whose id is given in the query or form. The page loads that user
 * through the U_Users business object, sets its store field to 3 and saves the whole model back
 * with Update. It then reports the result and redirects to List.aspx. A missing or blank id skips
 * the update and sends the browser to List_Sotre.aspx instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CALRELIO.BLL;
using CALRELIO.Assist;
using CALRELIO.Model;

namespace CALRELIO.Web.Admin.Audit
{
    public partial class Close_Store :Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
            {
                //关闭店铺
                CALRELIO.BLL.U_Users usersbll = new BLL.U_Users();
                // int.Parse throws FormatException for a non-numeric id, so only digits reach
                // GetModel.
                CALRELIO.Model.U_Users usersmodel = usersbll.GetModel(int.Parse(Request.Params["id"].ToString()));
                // Only the store field is changed; every other field is written back as loaded.
                usersmodel.store = 3;
                if(usersbll.Update(usersmodel))
                {
                        MessageBox.ShowAndRedirect(this, "关闭成功", "List.aspx");
                }
                else
                {
                    MessageBox.ShowAndRedirect(this, "关闭失败", "List.aspx");
                }
            }
            else
            {
                // This branch writes a raw script instead of going through MessageBox.
                Response.Write("<script>alert('参数错误');window.location.href ='List_Sotre.aspx'</script>");
            }
           
        }
    }
}
