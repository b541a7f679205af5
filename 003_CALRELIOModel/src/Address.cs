/*
 * Plain data holder for a shipping address: name, phone, address text, sheng, shi, xian and other
 * contact fields. DAL.Address inserts every field except id.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// shipping addresses entered in Shop.aspx
    /// </summary>
    public class Address
    {
        public int id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string address { get; set; }
        public string sheng { get; set; }
        public string shi { get; set; }
        public string xian { get; set; }
        public string age { get; set; }
        public string allphone { get; set; }
        public string Email { get; set; }
        public string Sex { get; set; }
        public string work { get; set; }
        /// <summary>
        /// These three are nullable ints, so they may be left unset.
        /// </summary>
        public int? state { get; set; }
        public int? type { get; set; }
        public int? userid { get; set; }
    }
}
