/*
 * Changes the admin password after checking the old one. The old password is verified by asking
 * the admin layer for login matches of the fixed name "admin", and only exactly one match counts
 * as correct.
 */
using CALRELIO.Assist;
using CALRELIO.BLL;
using CALRELIO.Model;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALRELIO.Web.Admin
{
    public partial class PasswordChange : Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            CALRELIO.BLL.Admin bll = new CALRELIO.BLL.Admin();
            List<CALRELIO.Model.Admin> AdminList = bll.GetModelListForLogin("admin", TxtPWY.Text.Trim());
            if (AdminList.Count != 1)
            {
                MessageBox.ShowFail(this, "原密码错误，请重新输入。");
            }
            else
            {
                // The record with id 1 is the one updated, and the new password is the trimmed
                // text of the first new-password box. On success the browser is sent to
                // Login.aspx.
                CALRELIO.Model.Admin model = bll.GetModel(1);
                model.password = TxtPW1.Text.Trim();
                if (bll.Update(model))
                    MessageBox.ShowAndRedirects(this, "密码修改成功","Login.aspx");
                else
                    MessageBox.ShowFail(this, "密码修改失败");
            }
        }
    }
}
