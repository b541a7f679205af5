/*
 * Page that confirms a top-up record. On the first request with an `id`, it shows the record's
 * time, amount, number and user id, and keeps the id in lblid. On save it loads the record again,
 * refuses if state is already 1, and otherwise sets state to 1. It then adds the amount to the
 * money of the user's U_fund record and reports the result.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;

namespace CALRELIO.Web.Admin.UserPay
{
    public partial class Modify : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!this.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    int Id = Convert.ToInt32(Request.Params["id"]);
                    ShowInfo(Id);
                }
            }
        }

        private void ShowInfo(int id)
        {
            BLL.U_Pay bll=new BLL.U_Pay();
            Model.U_Pay model = bll.GetModel(id);
            lbladdtime.Text = model.addtime;
            Lbljine.Text =model.amount.ToString();
            lblliushui.Text =model.number;
            LblUserid.Text=model.usreid.ToString();
            lblid.Text = id.ToString();
           
        }

        protected void BtnSave_Click(object sender, EventArgs e)
        {
            BLL.U_Pay bll = new BLL.U_Pay();
            // The record is read fresh rather than from the labels, so the state check sees the
            // stored value.
            Model.U_Pay model =bll.GetModel(int.Parse(lblid.Text));
            // State 1 marks a handled top-up; this check stops a second click from adding the
            // amount twice.
            if (model.state == 1)
            {
                CALRELIO.Assist.MessageBox.ShowFail(this, "该充值已处理");
                return;
            }
            model.state = 1;
            // The record is marked handled before the fund is updated, so if the fund update fails
            // the record still stays at state 1.
            bll.Update(model);
            BLL.U_fund fundbll = new BLL.U_fund();

            Model.U_fund fundmodel = fundbll.GetModel(model.usreid.ToString());
            // Example: money 100 plus amount 50 is stored as 150.
            fundmodel.money = fundmodel.money + model.amount;

            if (fundbll.Update(fundmodel))
            {
                CALRELIO.Assist.MessageBox.ShowSuccess(this, "充值成功");
            }else
            {
                CALRELIO.Assist.MessageBox.ShowFail(this, "充值失败");
            }

        }
    }
}
