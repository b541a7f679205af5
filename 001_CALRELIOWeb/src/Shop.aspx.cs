/*
 * Runs checkout from URL parameters that map an article id to a quantity. Page_Load sends the
 * visitor back when the quantities add up to zero or any is negative. BtnAddressOK_Click checks
 * the name, phone and address and saves an Address. It keeps that address id in ViewState and
 * shows a summary with the product names and total. Btnok_Click needs that id, then adds a
 * K2_Order_List row and a U_Pay row and redirects to the payment page. Names come from
 * Articles.title and unit prices from Articles.source.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.Assist;
using CALRELIO.BLL;
using CALRELIO.Model;

namespace CALRELIO.Web
{
    /// <summary>
    /// 购买页面。
    /// </summary>
    public partial class Shop : Page
    {
       
        /// <summary>
        /// The field is built when the page object is created, so every request, postbacks
        /// included, reads it again from the current URL.
        /// </summary>
        private Dictionary<string, string> UrlParam = Url.GetUrlParamArr(); 
    
        protected void Page_Load(object sender, EventArgs e)
        {
            //取得参数
            float ProsCount = 0;
            foreach (var item in UrlParam)
            {
                  // Each quantity is parsed with int.Parse, so a value that is not a number throws
                  // here.
                  ProsCount += int.Parse( item.Value);            
            }
            // Page_Load has no postback check, so this test runs on every request;
            // {"7":"2","9":"-2"} sums to 0 and also has a negative, and either fact triggers the
            // redirect.
            if (ProsCount == 0 || HasNegativeCount())
            {
                MessageBox.ShowAndRedirects(this, "您没有选择任何产品，请重新选择。", "/html/13.html");

            }
        }

        protected void BtnAddressOK_Click(object sender, EventArgs e)
        { 
            #region 简单验证
            // Trimming makes a name of only spaces count as empty.
            if (TxtName.Text.Trim().Length < 1)
            {
                MessageBox.Showalert(this, "姓名不可以为空");
                return;
            }
              
            if (txtphone.Text.Trim().Length < 1)
            {
                MessageBox.Showalert(this, "电话不可以为空");
                return;
            }

            if (txtaddress.Text.Trim().Length < 1)
            {
                MessageBox.Showalert(this, "地址不可以为空");
                return;
            }
            #endregion

            CALRELIO.BLL.Address bll = new CALRELIO.BLL.Address();
            Model.Address model = new Model.Address();
            model.address= txtaddress.Text;
            model.age= Txtage.Text;
            model.allphone = "";
            model.Email= "";
            model.name= TxtName.Text;
            model.phone= txtphone.Text;
            model.Sex = DropDownList1.SelectedValue;
            model.sheng= txtsheng.Text;
            model.shi= txtshi.Text;
            model.state= 1;
            model.type = 1;
            model.userid= 0;
            model.work= "";
            model.xian= txtxian.Text;

            bool result = bll.Add(model);
            if (result)
            {
                // ViewState carries the address id across the postback to Btnok_Click, which
                // refuses to place an order without it.
                ViewState["addressid"] = model.id;//本次保存的地址ID
                LblName.Text = TxtName.Text;//显示姓名
                LblAddress.Text = txtsheng.Text + txtshi.Text + txtxian.Text + txtaddress.Text;//地址
                LblPro.Text = PriductAllName();//动态的品名称
                // With article 7 priced "25" at quantity 2 and article 9 priced "10" at quantity
                // 1, the total is 60 and the label reads "60.00元".
                LblPrice.Text = ProductAllPrice() + ".00元";//品的总价格

            }
            else
            {
                MessageBox.Showalert(this, "保存失败，请重试。");
            }
        }

        /// <summary>
        /// 是否存在数量为负的商品
        /// </summary>
        /// <returns></returns>
        private bool HasNegativeCount()
        {
            foreach (var item in UrlParam)
            {
                // The first negative quantity found returns true at once.
                if (int.Parse(item.Value) < 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 遍历出所有商品名称
        /// </summary>
        /// <returns></returns>
        private string PriductAllName()
        {
            string products="";
            foreach (var item in UrlParam)
            {                
                // Each entry reads "title,quantity个。" followed by three spaces, so two items make
                // one long line.
                products += PriductName(item.Key) + "," + item.Value + "个。   ";
            }
            return products;
        }

        #region 此页面中嵌套的代码块
        /// <summary>
        /// 获取商品名称,入参为ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns> 
        private string PriductName(string id)
        {
            CALRELIO.BLL.Articles bll = new CALRELIO.BLL.Articles();
           CALRELIO.Model.Articles Modle= bll.GetModel(int.Parse(id));
           // The title field serves as the product name.
           return Modle.title;
        }
        
        #endregion


        /// <summary>
        /// 返回产品总价格
        /// </summary>
        /// <returns></returns>
        private string ProductAllPrice()
        {
            float price = 0;    //总价格
            foreach (var item in UrlParam)
            {
                string priceOne = productPrice(item.Key);//独立产品价格
                // The price text is parsed with int.Parse, so a price such as "25.5" throws; the
                // result is then held as a float.
                float price_i = int.Parse(priceOne);//转为整型
                float num = int.Parse (item.Value);//转为整型
                price += price_i * num;
            }
            // A whole-number float prints without decimals, as 60 gives "60", which Btnok_Click
            // can parse back with int.Parse.
            return price.ToString();
        }

        /// <summary>
        /// 返回单个产品价格，入参为ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string productPrice(string id)
        {
            CALRELIO.BLL.Articles bll = new CALRELIO.BLL.Articles();
            CALRELIO.Model.Articles Modle = bll.GetModel(int.Parse(id));
            // The source field holds the unit price as text.
            return Modle.source;
        }

 
        protected void Btnok_Click(object sender, EventArgs e)
        {
            // Only the negative check is repeated here; zero totals are already caught by
            // Page_Load on this same request.
            if (HasNegativeCount())
            {
                MessageBox.Showalert(this, "您没有选择任何产品，请重新选择。");
                return;
            }

            int totalPrice = int.Parse(ProductAllPrice());//总价格
            string productList = PriductAllName();//产品列表

            CALRELIO.Model.K2_Order_List listModel = new CALRELIO.Model.K2_Order_List();
            // The order needs an address saved earlier on this page, held in ViewState.
            if (ViewState["addressid"] == null)
            {
                MessageBox.Showalert(this, "请先保存地址。");
                return;
            }
            // The unboxing cast works only if ViewState holds an int.
            int adrId = (int)ViewState["addressid"];
            listModel.address = adrId;//地址ID
            CALRELIO.BLL.K2_Order_List bllK2list = new CALRELIO.BLL.K2_Order_List();
            listModel.addtime = Assistant.GetSystemTime();
            listModel.paystate = 0;//支付状态
            listModel.price = totalPrice;//总价格
            listModel.Product_List = productList;//产品列表
            listModel.state = 0;//订单状态
            // The user id is stored as the string "0", while the payment row below uses the number
            // 0.
            listModel.userid = "0";//关联用户，未指定使用0
            bool result = bllK2list.Add(listModel);//添加
            if (result) //添加成功，转入下个阶段
            {
                CALRELIO.Model.U_Pay modelPay = new CALRELIO.Model.U_Pay();
                CALRELIO.BLL.U_Pay bllPay = new CALRELIO.BLL.U_Pay();
                modelPay.addtime = Assistant.GetSystemTime();
                modelPay.amount = totalPrice;//总价格
                // The payment number comes from GetRandomCodeAndTime and is handed on in the
                // redirect.
                modelPay.number = Assistant.GetRandomCodeAndTime();//订单订单号
                modelPay.state = 1;//支付状态，1为未支付，一般在支付平台修改为2,支付失败为3
                modelPay.usreid = 0;//关联用户,未指定使用0
                result = bllPay.Add(modelPay);
                if (result)
                {
                    // The payment page gets the number, the amount and the buyer name as query
                    // values.
                    Response.Redirect("/html/14_39.html?"+"number="+modelPay.number+"&price="+ modelPay.amount+"&name="+LblName.Text);
                }
                else
                {
                    MessageBox.Showalert(this, "保存失败，请重试。");
                }
            }
            else
            {
                MessageBox.Showalert(this, "保存失败，请重试。");
            }
        }
    }
}
