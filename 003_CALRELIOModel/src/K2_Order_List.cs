/*
 * Data holder for one order. Here address is an int, unlike the text address in Model.Address,
 * while Product_List and userid are strings.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// shop orders (Shop.aspx / admin ProductOrder)
    /// </summary>
    public class K2_Order_List
    {
        public int id { get; set; }
        public int? address { get; set; }
        public string addtime { get; set; }
        public int? paystate { get; set; }
        public decimal? price { get; set; }
        public string Product_List { get; set; }
        public int? state { get; set; }
        public string userid { get; set; }
    }
}
