/*
 * Shows one withdrawal request and lets an admin settle it. Page_Load loads the request named by
 * the id parameter and keeps its id in lblid. BtnSave_Click reads that id back, reloads the
 * record, stores the fee, net amount, time and message, marks the request handled and subtracts
 * the amount from the user's fund balance.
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

namespace CALRELIO.Web.Admin.UserWithdraw
{
    public partial class Modify : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    int reg_id = Convert.ToInt32(Request.Params["id"]);
                    ShowInfo(reg_id);
                }

            }
        }
        private void ShowInfo(int id)
        {
            U_Withdrawal bll = new U_Withdrawal();
            Model.U_Withdrawal model = bll.GetModel(id);

            Lblbandkname.Text = model.bandkname;
            lblname.Text = model.username;
            lblUserBankKaiHu.Text = model.UserBankKaiHu;
            LblUserCardId.Text = model.UserCardId;
            lblUserReadName.Text = model.UserReadName;
            lblmoney.Text = model.money.ToString();
            lblid.Text = id.ToString();
        }
        protected void BtnSave_Click(object sender, EventArgs e)
        {
            U_Withdrawal bll = new U_Withdrawal();
            Model.U_Withdrawal model = bll.GetModel(int.Parse(lblid.Text));
            // State 1 marks a handled request, so a second save stops here.
            if (model.states == 1)
            {
                MessageBox.ShowFail(this, "该提现已处理");
                return;
            }
            // An empty fee counts as 0; text that is not a decimal makes Convert.ToDecimal throw.
            decimal shouxu = Txtshouxu.Text.Trim() == "" ? 0 : Convert.ToDecimal(Txtshouxu.Text.Trim());
            // Example: money 100 with a fee of 5 gives moneyTrue 95 and poundage 5.
            model.moneyTrue = model.money - shouxu;
            model.poundage = shouxu;
            model.returntime = Assistant.GetSystemTime();
            model.states = 1;
            model.msg = txtmsg.Text;
            bll.Update(model);

            U_fund fundbll = new U_fund();
            Model.U_fund fundmodel = fundbll.GetModel(model.userid.ToString());
            // The fund balance drops by the full requested money, 100 in the example above, not by
            // the net amount.
            fundmodel.money = fundmodel.money - model.money;



            if (fundbll.Update(fundmodel))
                MessageBox.ShowSuccess(this, "充值成功");
            else
                MessageBox.ShowFail(this, "充值失败");

        }
    }
}
