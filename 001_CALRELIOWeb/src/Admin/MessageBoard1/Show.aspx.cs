/*
 * Shows one user message read-only: on the first request the id in the query string is loaded and
 * its title and text are put into the boxes. Postbacks reload nothing, and the Txttime box is
 * never filled.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;


namespace CALRELIO.Web.Admin.MessageBoard1
{
    public partial class Show :Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    string strid = (Request.Params["id"]);
                    // An id that is not a number throws here, and a missing id leaves both boxes
                    // empty.
                    int Id =Convert.ToInt32(strid);
                    ShowInfo(Id);
                }
            }
        }

        #region 赋值操作
        private void ShowInfo(int id)
        {
            CALRELIO.BLL.U_Msg bll = new CALRELIO.BLL.U_Msg();
            CALRELIO.Model.U_Msg model = bll.GetModel(id);
            this.TxtContent.Text = model.msg;
            this.TxtTitle.Text = model.msgtitle;
        }
        #endregion 

    }
}
