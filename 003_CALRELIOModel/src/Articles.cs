/*
 * Data holder for one content item: title, keywords and description, body, menu link, two time
 * fields, picture and product fields, and several nullable flags.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// CMS content
    /// </summary>
    public class Articles
    {
        public int id { get; set; }
        public string title { get; set; }
        public string keywords { get; set; }
        public string description { get; set; }
        public string author { get; set; }
        public int? authorid { get; set; }
        public string content { get; set; }
        public int? menuid { get; set; }
        public string addtime { get; set; }
        public string addtimeunix { get; set; }
        public string source { get; set; }
        public string handpic { get; set; }
        public int? hot { get; set; }
        public string types { get; set; }
        /// <summary>
        /// tui, hot and states are nullable ints, while types is a string.
        /// </summary>
        public int? tui { get; set; }
        public string productUrl { get; set; }
        /// <summary>
        /// productprice is a string here, unlike the decimal prices in Model.Ads.
        /// </summary>
        public string productprice { get; set; }
        public string productpic { get; set; }
        public string downurl { get; set; }
        public string discuss { get; set; }
        public int? states { get; set; }
    }
}
