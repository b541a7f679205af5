/*
 * On the first request, reads the order id from the query string and loads that order. Shows its
 * product list, then looks up the address record the order points to and fills in the address,
 * phone and recipient name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CALRELIO.Web.Admin.ProductOrder1
{
public partial class Show :CALRELIO.Assist.Admin_Login_States_Ctrl
{
   protected void Page_Load(object sender, EventArgs e)
   {
       if (!Page.IsPostBack)
       {
           if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
           {
               string strid = (Request.Params["id"]);
               int Id = Convert.ToInt32(strid);
               ShowInfo(Id);
           }
       }
   }
   private void ShowInfo(int id)
   {
       BLL.K2_Order_List bll = new CALRELIO.BLL.K2_Order_List();
       Model.K2_Order_List model = bll.GetModel(id);
       TxtContent.Text = model.Product_List;
       CALRELIO.BLL.Address bl = new CALRELIO.BLL.Address();
       // The order's address value is parsed as an address id, and int.Parse throws if it is not
       // numeric.
       CALRELIO.Model.Address mod = bl.GetModel(int.Parse(model.address.ToString()));
       if (mod != null)
       {
           // The province, city, county and street parts are joined with no separator between them.
           TxtAddress.Text = mod.sheng + mod.shi + mod.xian + mod.address;
           TxtPhone.Text = mod.phone;
           TxtName.Text = mod.name;
       }
   }
}
}
