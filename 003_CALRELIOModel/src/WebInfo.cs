/*
 * Plain data holder for site-wide details: an integer id and string fields with no logic of their
 * own. BLL.WebInfo's GetModel and Update hand it to and from DAL.WebInfo.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// site info (row 1)
    /// </summary>
    public class WebInfo
    {
        /// <summary>
        /// Key that BLL.WebInfo.GetModel(int id) passes through to look this record up.
        /// </summary>
        public int id { get; set; }
        public string yingxiao { get; set; }
        public string webindexname { get; set; }
        public string templatepath { get; set; }
        public string websitename { get; set; }
        public string record { get; set; }
        public string QQ { get; set; }
        public string postcode { get; set; }
        public string phone { get; set; }
        public string keywords { get; set; }
        public string footwords { get; set; }
        public string email { get; set; }
        public string description { get; set; }
        public string copyright { get; set; }
        public string companyname { get; set; }
        public string allphone { get; set; }
        public string address { get; set; }
        public string hotsearch { get; set; }
    }
}
