/*
 * Data holder for one advertisement, filled by the Admin/Links/Ads page and inserted by DAL.Ads.
 * It has no id property.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// advertisements (Admin/Links/Ads.aspx)
    /// </summary>
    public class Ads
    {
        public string title { get; set; }
        public string dialog { get; set; }
        /// <summary>
        /// A string, filled from Assistant.GetUnixTime.
        /// </summary>
        public string releasedate { get; set; }
        public string url { get; set; }
        public string video { get; set; }
        /// <summary>
        /// Nullable decimals. The page tests price and workprice for 0 to decide whether any form
        /// of ad was chosen.
        /// </summary>
        public decimal? price { get; set; }
        public string compname { get; set; }
        public string phone { get; set; }
        public string wxqrcode { get; set; }
        public string advantage { get; set; }
        public string identifying { get; set; }
        public string contact { get; set; }
        public decimal? workprice { get; set; }
        public string address { get; set; }
        public string workname { get; set; }
        public string linkimage { get; set; }
        public string qq { get; set; }
        public string tousu_phone { get; set; }
        public string baozheng { get; set; }
        public string endtime { get; set; }
        /// <summary>
        /// Stays null unless a picture was uploaded, which is one of the page's checks for at least
        /// one form of ad.
        /// </summary>
        public string images { get; set; }
        public int? types { get; set; }
    }
}
