/*
 * Shows one user's address and work details for review, keyed by the "id" request parameter, and
 * lets an admin change that user's review state or one work field. Page_Load fills the text boxes
 * only on the first request. Each button handler re-reads the id from the request, loads the
 * record through the business layer, changes one field, saves it and reports the outcome in a
 * message box. Button1 and Button2 both write store value 3, BtnSave writes 2, and Button3 saves
 * TxtUrls into the position field.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.BLL;
using CALRELIO.Model;
using CALRELIO.Assist;

namespace CALRELIO.Web.Admin.audit
{
    public partial class Modify : Admin_Login_States_Ctrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
                if (!IsPostBack)
                {
                    // A missing or blank id goes to the else branch, while an id that is not an
                    // integer makes int.Parse throw.
                    if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                    {
                        BLL.User_Info user_bll = new BLL.User_Info();
                        List<Model.User_Info> llu = user_bll.GetModelList("userid=" + int.Parse(Request.Params["id"].ToString()) );

                        BLL.User_Work_Info uworkbll = new BLL.User_Work_Info();
                        List<Model.User_Work_Info> lu = uworkbll.GetModelList("userid=" + int.Parse(Request.Params["id"].ToString()) );

                        // Both lists are read at index 0, so the id must match at least one
                        // User_Info row and one User_Work_Info row, or this throws.
                        Txtadd.Text = llu[0].address;
                        Txtconname.Text = lu[0].name;
                        Txthangye.Text =lu[0].position;
                        

                        Txtinfo.Text =lu[0].info;
                        Txtphone.Text = lu[0].business;
                        TxtUrls.Text = lu[0].position;
                        // An empty position shows as "****" in the label, while the text box keeps
                        // the empty value.
                        lblurl.Text = lu[0].position == "" ? "****" : lu[0].position;
                        txtid.Text = Request.Params["id"].ToString();

                    }
                    else
                    {
                        // The script redirects the parent window, so the page can leave the frame
                        // it is shown in.
                        Response.Write("<script>alert('参数错误');parent.location.href ='../default.aspx'</script>");
                    }
                }
           
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            BLL.U_Users bll = new BLL.U_Users();
            Model.U_Users model = bll.GetModel(int.Parse(Request.Params["id"].ToString()));
            model.store = 3;
            if (bll.Update(model))
                MessageBox.ShowSuccess(this, "审核成功");
            else
                MessageBox.ShowFail(this, "审核失败，请重试。");

        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            BLL.U_Users bll = new BLL.U_Users();
            Model.U_Users model = bll.GetModel(int.Parse(Request.Params["id"].ToString()));
            // Value 2 matches the store=2 filter used by the audit_Store list page.
            model.store = 2;
            if (bll.Update(model))
                MessageBox.ShowSuccess(this, "审核成功");
            else
                MessageBox.ShowFail(this, "审核失败，请重试。");

        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            BLL.U_Users bll = new BLL.U_Users();
            Model.U_Users model = bll.GetModel(int.Parse(Request.Params["id"].ToString()));
            model.store = 3;
            if (bll.Update(model))
                MessageBox.ShowSuccess(this, "审核成功");
            else
                MessageBox.ShowFail(this, "审核失败，请重试。");

        }

        protected void Button3_Click(object sender, EventArgs e)
        {
            BLL.User_Work_Info bll = new BLL.User_Work_Info();
            List<Model.User_Work_Info> llu = bll.GetModelList("userid=" + int.Parse(Request.Params["id"].ToString()));


            // Only the first work-info row returned for the user is changed.
            llu[0].position = TxtUrls.Text;
            
            if (bll.Update(llu[0]))
                MessageBox.ShowSuccess(this, "修改成功");
            else
                MessageBox.ShowFail(this, "修改失败，请重试。");

        }
    }
}
