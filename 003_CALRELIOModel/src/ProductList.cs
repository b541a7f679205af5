/*
 * Data holder for one product category, with a nullable fatherid, name, orders and states.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// product category tree
    /// </summary>
    public class ProductList
    {
        public int id { get; set; }
        public int? fatherid { get; set; }
        public string name { get; set; }
        public int? orders { get; set; }
        public int? states { get; set; }
    }
}
