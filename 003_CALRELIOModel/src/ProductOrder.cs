/*
 * Data holder for one order request: contact fields, title and content, and a string addtime.
 * states, types and productid are nullable, and there is no id.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// front-end order form (Order.ashx)
    /// </summary>
    public class ProductOrder
    {
        public string addtime { get; set; }
        public string content { get; set; }
        public string email { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string qq { get; set; }
        public int? states { get; set; }
        public string title { get; set; }
        public int? types { get; set; }
        public int? productid { get; set; }
        public string address { get; set; }
    }
}
