/*
 * Drives the admin console end to end through a Browser: each test seeds data with the site's own
 * endpoints or with direct SQL, signs in as the administrator, posts forms, and then checks both
 * the rendered grids and the database. A grid row is found by a cell that equals a known text, and
 * a deletion ticks that row's DeleteThis box, found the same way. The tests share one SiteFixture
 * and database through the "site" collection, so each test names its rows with an acm prefix to
 * tell them apart from other rows.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace CALRELIO.Tests
{
    /// <summary>The admin console's members, store audit, payments, withdrawals, product categories, orders and messages.</summary>
    [Collection("site")]
    public class AdminCommerceTests
    {
        /// <summary>
        /// Shared by every test in the collection; Sql and Scalar run directly against the site's
        /// database.
        /// </summary>
        private readonly SiteFixture site;

        public AdminCommerceTests(SiteFixture site) { this.site = site; }

        /// <summary>
        /// Creates a new Browser on every call, so each admin session starts from a fresh sign-in
        /// and stays separate from the buyer and visitor browsers.
        /// </summary>
        private Browser Admin() { return new Browser(site).SignIn("1", "admin", "admin"); }

        /// <summary>
        /// Turns alternating name and value arguments into form fields, so F("a", "1", "b", "2")
        /// gives a→1 and b→2; if a name repeats, its last value wins.
        /// </summary>
        private static Dictionary<string, string> F(params string[] kv)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            // With an odd number of arguments, kv[i + 1] runs past the end and throws.
            for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>The grid row (its cells' text, '|'-joined) whose cells include the given text.</summary>
        private static string Row(string html, string text)
        {
            // Each match runs from a <tr> to its first </tr>; the negative look-ahead stops one
            // row from swallowing the next, and Singleline lets . match across line breaks.
            foreach (Match row in Regex.Matches(html, "<tr[^>]*>(?:(?!</tr>).)*</tr>", RegexOptions.Singleline))
            {
                List<string> cells = new List<string>();
                // Only bare <td> tags count, and each cell keeps its raw inner HTML, so checkbox
                // inputs and links stay in the joined text.
                foreach (Match c in Regex.Matches(row.Value, "<td>(.*?)</td>", RegexOptions.Singleline)) cells.Add(c.Groups[1].Value);
                // List.Contains compares whole cells, so the text must equal a cell exactly; cells
                // 7, acm_del, acm_del give "7|acm_del|acm_del".
                if (cells.Contains(text)) return string.Join("|", cells);
            }
            return null;
        }

        /// <summary>The name of the DeleteThis box in the grid row that shows the text.</summary>
        private static string Box(string html, string text)
        {
            // A missing row becomes an empty string, so the match fails and the method returns an
            // empty name instead of throwing.
            return Regex.Match(Row(html, text) ?? "", "name=\"(gridView\\$ctl\\d+\\$DeleteThis)\"").Groups[1].Value;
        }

        /// <summary>Registers a member through Service/UserReg.ashx and returns the new users.id.</summary>
        private string Member(string name)
        {
            // The handler answers "1" when the account is created; the email field is sent empty.
            Assert.Equal("1", new Browser(site).Post("/Service/UserReg.ashx", F("name", name, "pass", "pw", "email", "")));
            // Looks up the new id by Names, which is why each test registers a name that no other
            // test uses.
            return site.Scalar("select id from users where Names='" + name + "'");
        }

        /// <summary>A member who has applied for a store (rows no page of the site writes).</summary>
        private string Applicant(string name)
        {
            string id = Member(name);
            // Setting store=1 and adding a User_Info address plus a User_Work_Info shop named
            // "<name> shop" at "<name>-url" creates the rows the audit pages list and edit.
            site.Sql("update users set store=1 where id=" + id + "; insert into User_Info(address, userid) values('" + name + " road', " + id +
                "); insert into User_Work_Info(name, position, info, business, userid) values('" + name + " shop', '" + name + "-url', 'tea', '555', " + id + ")");
            return id;
        }

        [Fact]
        public void MembersAreListedAndDeleted()
        {
            string id = Member("acm_del");
            Browser b = Admin();
            string list = b.Get("/admin/users/list.aspx");
            // The cells hold the id and then the name twice, and the bars on both sides pin that
            // order.
            Assert.Contains("|" + id + "|acm_del|acm_del|", Row(list, "acm_del"));
            // Deletes with no box ticked; the count below shows that nothing was removed.
            b.PostBack("/admin/users/list.aspx", list, F("btnDelete", "删除选中"));
            Assert.Equal("1", site.Scalar("select count(*) from users where id=" + id));
            // Posts back the same list page with this row's box ticked, which removes the row from
            // both the response and the table.
            string after = b.PostBack("/admin/users/list.aspx", list, F(Box(list, "acm_del"), "on", "btnDelete", "删除选中"));
            Assert.Null(Row(after, "acm_del"));
            Assert.Equal("0", site.Scalar("select count(*) from users where id=" + id));
        }

        [Fact]
        public void StoreAuditApprovesRejectsClosesAndEditsTheShopAddress()
        {
            string ok = Applicant("acm_ok"), no = Applicant("acm_no");
            Browser b = Admin();
            Assert.NotNull(Row(b.Get("/admin/audit/list.aspx"), "acm_ok shop"));
            Assert.Null(Row(b.Get("/admin/audit/list_sotre.aspx"), "acm_ok shop"));

            string form = b.Get("/admin/audit/modify.aspx?id=" + ok);
            Assert.Contains("value=\"acm_ok road\"", form);
            Assert.Contains("审核成功", b.PostBack("/admin/audit/modify.aspx?id=" + ok, form, F("BtnSave", "审核通过")));
            // Reuses the form page fetched before approval for the shop-address change.
            Assert.Contains("修改成功", b.PostBack("/admin/audit/modify.aspx?id=" + ok, form, F("TxtUrls", "new-url", "Button3", "修改店铺地址")));
            // The shop address is stored in the position column of User_Work_Info.
            Assert.Equal("new-url", site.Scalar("select position from User_Work_Info where userid=" + ok));
            Assert.Null(Row(b.Get("/admin/audit/list.aspx"), "acm_ok shop"));
            Assert.Contains("|new-url|", Row(b.Get("/admin/audit/list_sotre.aspx"), "acm_ok shop"));

            string noForm = b.Get("/admin/audit/modify.aspx?id=" + no);
            b.PostBack("/admin/audit/modify.aspx?id=" + no, noForm, F("Button1", "审核不通过"));
            Assert.Equal("3", site.Scalar("select store from users where id=" + no));

            Assert.Contains("关闭成功", b.Get("/admin/audit/close_store.aspx?id=" + ok));
            // Closing a shop is a plain GET and also sets store to 3, the same value a rejection
            // sets, and it takes the shop off the store list.
            Assert.Equal("3", site.Scalar("select store from users where id=" + ok));
            Assert.Null(Row(b.Get("/admin/audit/list_sotre.aspx"), "acm_ok shop"));
            Assert.Null(Row(b.Get("/admin/audit/list.aspx"), "acm_no shop"));
        }

        [Fact]
        public void ConfirmedPaymentRaisesTheFundByItsAmount()
        {
            string id = Member("acm_pay");
            // Sets a balance of 10 and adds an unconfirmed payment of 25 with state 0.
            site.Sql("update U_fund set money=10 where userid=" + id + "; insert into U_Pay(addtime, amount, number, usreid, state) values('2020-01-01', 25, 'ACM-PAY', " + id + ", 0)");
            string pay = site.Scalar("select id from U_Pay where number='ACM-PAY'");
            Browser b = Admin();
            // Before confirmation, the list shows state 0 as 交易失败.
            Assert.Contains("|ACM-PAY|25|" + id + "|2020-01-01|交易失败|", Row(b.Get("/admin/userpay/list.aspx"), "ACM-PAY"));
            string form = b.Get("/admin/userpay/modify.aspx?id=" + pay);
            Assert.Contains(">25<", form);
            Assert.Contains("充值成功", b.PostBack("/admin/userpay/modify.aspx?id=" + pay, form, F("BtnSave", "确认充值")));
            // After the first confirmation the balance is 10 + 25 = 35.
            Assert.Equal("35", site.Scalar("select money from U_fund where userid=" + id));
            // Resubmitting the old form is refused with 已处理 and the balance stays at 35, so each
            // payment is credited once.
            Assert.Contains("已处理", b.PostBack("/admin/userpay/modify.aspx?id=" + pay, form, F("BtnSave", "确认充值")));
            Assert.Equal("35", site.Scalar("select money from U_fund where userid=" + id));
            Assert.Contains("|成功|", Row(b.Get("/admin/userpay/list.aspx"), "ACM-PAY"));
        }

        [Fact]
        public void ProcessedWithdrawalRecordsFeeAndNetAmountAndLowersTheFund()
        {
            string id = Member("acm_wd");
            // Sets a balance of 100 and adds a pending withdrawal request of 40 with states 0.
            site.Sql("update U_fund set money=100 where userid=" + id + "; insert into U_Withdrawal(bandkname, username, UserBankKaiHu, UserCardId, UserReadName, money, states, userid) values('Bank', 'acm_wd', 'Branch', '6222-acm', 'Real Name', 40, 0, " + id + ")");
            string wd = site.Scalar("select id from U_Withdrawal where userid=" + id);
            Browser b = Admin();
            // A pending row shows the amount, an empty fee cell as &nbsp;, and 等待处理.
            Assert.Contains("|40|&nbsp;|等待处理|", Row(b.Get("/admin/userwithdraw/list.aspx"), "6222-acm"));
            string form = b.Get("/admin/userwithdraw/modify.aspx?id=" + wd);
            Assert.Contains("Branch", form);
            b.PostBack("/admin/userwithdraw/modify.aspx?id=" + wd, form, F("Txtshouxu", "3", "txtmsg", "paid", "BtnSave", "确认提现"));
            // Scalar joins the columns with bars: fee 3, net amount 40 − 3 = 37, states 1, and the
            // note.
            Assert.Equal("3|37|1|paid", site.Scalar("select poundage, moneyTrue, states, msg from U_Withdrawal where id=" + wd));
            // The full 40, not the net 37, is taken off the balance: 100 − 40 = 60.
            Assert.Equal("60", site.Scalar("select money from U_fund where userid=" + id));
            // A second submission is refused with 已处理 and the balance stays at 60.
            Assert.Contains("已处理", b.PostBack("/admin/userwithdraw/modify.aspx?id=" + wd, form, F("Txtshouxu", "3", "txtmsg", "paid", "BtnSave", "确认提现")));
            Assert.Equal("60", site.Scalar("select money from U_fund where userid=" + id));
            Assert.Contains("|40|3|成功|37|", Row(b.Get("/admin/userwithdraw/list.aspx"), "6222-acm"));
            // The fee may be left empty or have decimals.
            foreach (string fee in new[] { "", "0.5" })
            {
                site.Sql("insert into U_Withdrawal(UserCardId, money, states, userid) values('acm-fee', 10, 0, " + id + ")");
                string other = site.Scalar("select max(id) from U_Withdrawal");
                b.PostBack("/admin/userwithdraw/modify.aspx?id=" + other, b.Get("/admin/userwithdraw/modify.aspx?id=" + other), F("Txtshouxu", fee, "BtnSave", "确认提现"));
                // The expected net amount is a double turned into text, so an empty fee gives "10"
                // and a fee of 0.5 gives "9.5".
                Assert.Equal("1|" + (10 - (fee == "" ? 0 : 0.5)), site.Scalar("select states, moneyTrue from U_Withdrawal where id=" + other));
            }
        }

        [Fact]
        public void CategoriesAreAddedRenamedAndListedWithTheirParentsName()
        {
            Browser b = Admin();
            string add = b.Get("/admin/productlist/add.aspx");
            // Parent value 1 is the one the list later shows as 顶级分类.
            Assert.Contains("添加成功", b.PostBack("/admin/productlist/add.aspx", add, F("DDLPro", "1", "TxtProName", "acm_top", "TxtOrders", "2", "BtnSave", "保存")));
            string top = site.Scalar("select id from ProductList where name='acm_top'");
            add = b.Get("/admin/productlist/add.aspx");
            b.PostBack("/admin/productlist/add.aspx", add, F("DDLPro", top, "TxtProName", "acm_child", "TxtOrders", "1", "BtnSave", "保存"));

            string mod = b.Get("/admin/productlist/modify.aspx?id=" + top);
            Assert.Contains("value=\"acm_top\"", mod);
            Assert.Contains("修改成功", b.PostBack("/admin/productlist/modify.aspx?id=" + top, mod, F("DDLPro", "1", "TxtProName", "acm_renamed", "TxtOrders", "4", "BtnSave", "保存")));
            string list = b.Get("/admin/productlist/list.aspx");
            // The row cells are the name, the parent label and the order, which is 4 after the
            // edit.
            Assert.Contains("|acm_renamed|顶级分类|4|", Row(list, "acm_renamed"));
            // The child's parent cell shows the renamed parent, so a rename carries through to its
            // children.
            Assert.Contains("|acm_child|acm_renamed|1|", Row(list, "acm_child"));

            b.PostBack("/admin/productlist/list.aspx", list, F(Box(list, "acm_renamed"), "on", "btnDelete", "删除选中"));
            // After the parent is deleted, the child is still listed, with 已删除 in its parent cell.
            Assert.Contains("|acm_child|已删除|", Row(b.Get("/admin/productlist/list.aspx"), "acm_child"));
        }

        [Fact]
        public void OrderIsListedWithItsAddressShownInFullAndDeleted()
        {
            site.Sql("insert into Articles(title, menuid, types, source, addtime) values('acm tea', 13, 2, '15', '2024-01-01 00:00:00')");
            // The query key is the article id and its value is 2; the stored order text then reads
            // acm tea,2个。
            string shop = "/Shop.aspx?" + site.Scalar("select max(id) from Articles") + "=2";
            Browser buyer = new Browser(site);
            // The address parts P-, C- and X- are chosen so that their joined form is easy to spot
            // on the show page.
            string page = buyer.PostBack(shop, buyer.Get(shop), F("TxtName", "acm buyer", "DropDownList1", "男", "Txtage", "30", "txtphone", "139",
                "txtsheng", "P-", "txtshi", "C-", "txtxian", "X-", "txtaddress", "Street 8", "BtnAddressOK", "保存地址"));
            // Confirms the purchase with the page returned by the address save, not with a fresh
            // GET.
            buyer.PostBack(shop, page, F("Btnok", "确认购买"));
            string order = site.Scalar("select id from K2_Order_List where Product_List like 'acm tea,2个。%'");
            // An order whose address row is gone (no page of the site deletes addresses).
            site.Sql("insert into K2_Order_List(address, addtime, paystate, price, Product_List, state, userid) values(999999, '2020-01-03', 0, 5, 'acm lost', 0, '0')");
            Browser b = Admin();
            string list = b.Get("/admin/productorder/list.aspx");
            // The list shows only the street part of the address, next to the name, the product
            // text with its trailing spaces, the phone, and the Txtage value.
            Assert.Contains("|acm buyer|acm tea,2个。   |139|Street 8|30|", Row(list, "acm buyer"));
            // An order whose address row is missing is listed with 产品已被删除 and its raw address id.
            Assert.Contains("|产品已被删除|999999|", Row(list, "产品已被删除"));
            Assert.Contains("Show.aspx?id=" + order, Row(list, "acm buyer"));

            string show = b.Get("/admin/productorder1/show.aspx?id=" + order);
            Assert.Contains("value=\"acm buyer\"", show);
            Assert.Contains("value=\"139\"", show);
            // The show page joins all address parts in order: P- + C- + X- + Street 8.
            Assert.Contains("value=\"P-C-X-Street 8\"", show);
            Assert.Contains("acm tea,2个。   </textarea>", show);
            Assert.Contains("acm lost</textarea>", b.Get("/admin/productorder1/show.aspx?id=" + site.Scalar("select id from K2_Order_List where Product_List='acm lost'")));

            // Ticking the buyer's row and deleting removes it from the list that the postback
            // returns.
            Assert.Null(Row(b.PostBack("/admin/productorder/list.aspx", list, F(Box(list, "acm buyer"), "on", "btnDelete", "删除选中")), "acm buyer"));
        }

        [Fact]
        public void MessageIsListedShownRepliedToAndDeleted()
        {
            Assert.Contains("留言成功", new Browser(site).Post("/Service/AddMsg.ashx", F("name", "Visitor", "phone", "123", "qq", "9", "content", "acm question")));
            string id = site.Scalar("select max(id) from U_Msg");
            Browser b = Admin();
            // The row is found by its id cell; it shows the title 网页咨询 and one content cell that
            // joins the labelled name, empty email, phone, QQ and text.
            Assert.Contains("|网页咨询|名称：Visitor邮箱：电话：123QQ:9内容：acm question|", Row(b.Get("/admin/messageboard1/list.aspx"), id));
            string show = b.Get("/admin/messageboard1/show.aspx?id=" + id);
            // The regex isolates the input that carries this value, to check that it is the
            // TxtTitle field.
            Assert.Contains("name=\"TxtTitle\" id=\"TxtTitle\"", Regex.Match(show, "value=\"网页咨询\"[^>]*>").Value);
            Assert.Contains("acm question</textarea>", show);

            string form = b.Get("/admin/messageboard1/modify.aspx?id=" + id);
            Assert.Contains("回复成功", b.PostBack("/admin/messageboard1/modify.aspx?id=" + id, form, F("txtHuiFu", "acm answer", "BtnSave", "回复")));
            // Replying sets the message's State to 1.
            Assert.Equal("1", site.Scalar("select State from U_Msg where id=" + id));
            // The reply belongs to the message's account (1 for the site's own form).
            Assert.Equal("acm answer|1", site.Scalar("select msg, UserId from U_Msg_Reply where MsgId=" + id));
            string list = b.Get("/admin/messageboard1/list.aspx");
            Assert.Contains("|已回复|", Row(list, id));

            Assert.Null(Row(b.PostBack("/admin/messageboard1/list.aspx", list, F(Box(list, id), "on", "btnDelete", "删除选中")), id));
            Assert.Equal("0", site.Scalar("select count(*) from U_Msg where id=" + id));
        }

        [Fact]
        public void BoardEntryIsStored()
        {
            Browser b = Admin();
            string form = b.Get("/admin/messageboard1/add.aspx");
            Assert.Contains("添加成功", b.PostBack("/admin/messageboard1/add.aspx", form, F("TxtTitle", "acm board", "TxtName", "Admin", "TxtPhone", "1", "TxtEmail", "a@b.c", "TxtQQ", "2", "TxtContent", "text", "BtnSave", "保存")));
            // An entry added from the admin page is stored with states set to 1.
            Assert.Equal("Admin|1|text|a@b.c|2|1", site.Scalar("select name, phone, content, email, qq, states from MessageBoard where title='acm board'"));
        }
    }
}
