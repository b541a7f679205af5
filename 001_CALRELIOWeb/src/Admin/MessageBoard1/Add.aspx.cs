/*
 * Creates a message board entry from the form fields on save, stamping it with the system time and
 * state 1. On success it redirects to list.aspx; otherwise it shows a failure message.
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

namespace CALRELIO.Web.Admin.MessageBoard1
{
    public partial class Add : Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            BLL.MessageBoard bll = new BLL.MessageBoard();

            Model.MessageBoard model = new Model.MessageBoard();

            model.name = TxtName.Text;
            model.phone = TxtPhone.Text;
            model.content = TxtContent.Text;
            model.email = TxtEmail.Text;
            model.qq = TxtQQ.Text;
            model.title = TxtTitle.Text;

            // The time comes from Assistant.GetSystemTime, so the form never sets it.
            model.addtime = Assistant.GetSystemTime();
            // New entries always start at state 1.
            model.states = 1;

            if (bll.Add(model))
                MessageBox.ShowAndRedirect(this, "添加成功！", "list.aspx");
            else
                MessageBox.ShowFail(this, "添加失败");
        }
    }
}
