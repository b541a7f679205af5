/*
 * Lets an admin reply to a user message. On the first request Page_Load reads the id from the
 * query string, and ShowInfo shows the title and text and keeps the id in lblid. The label keeps
 * that id through view state into the postback. BtnSave_Click reloads the message, sets State to 1
 * and updates it, and adds a U_Msg_Reply linked by MsgId and UserId only if that update succeeds.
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
    public partial class Modify : Admin_Login_States_Ctrl
    {
        #region LOAD
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    // Convert.ToInt32 throws on an id that is not a number. A missing or blank id
                    // leaves the form empty.
                    int Id = Convert.ToInt32(Request.Params["id"]);
                    ShowInfo(Id);
                }
            }
        }
        #endregion

        #region 赋值操作

        private void ShowInfo(int id)
        {
            CALRELIO.BLL.U_Msg bll = new CALRELIO.BLL.U_Msg();
            CALRELIO.Model.U_Msg model = bll.GetModel(id);
            this.TxtContent.Text = model.msg;
            this.TxtTitle.Text = model.msgtitle;
            this.lblid.Text = id.ToString();
        }

        #endregion

        #region 保存操作
        protected void BtnSave_Click(object sender, EventArgs e)
        {
            CALRELIO.BLL.U_Msg bll = new CALRELIO.BLL.U_Msg();
            // The stored record is reloaded so that State is the only field changed before Update.
            CALRELIO.Model.U_Msg model = bll.GetModel(int.Parse(lblid.Text));
            model.id = int.Parse(lblid.Text);
            model.State =1;
            if (bll.Update(model))
            {

                CALRELIO.BLL.U_Msg_Reply BllReply = new CALRELIO.BLL.U_Msg_Reply();
                CALRELIO.Model.U_Msg_Reply msgReply = new CALRELIO.Model.U_Msg_Reply();
                msgReply.addtime = Assistant.GetSystemTime();
                msgReply.msg = txtHuiFu.Text.Trim();
                msgReply.MsgId = model.id;
                msgReply.UserId = model.UserId;
                // The reply takes the message owner's UserId. On success the admin is sent back to
                // list.aspx.
                if (BllReply.Add(msgReply))//保存归属这条消息的回复（账号）
                    MessageBox.ShowAndRedirect(this, "回复成功！", "list.aspx");
                else
                    MessageBox.ShowFail(this, "回复失败");
            }
            else
            {
                MessageBox.ShowFail(this, "回复失败");
            }
        }
        #endregion
    }
}
