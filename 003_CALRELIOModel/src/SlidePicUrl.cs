/*
 * Data holder for one slide or picture ad. Slide_Add fills it with the uploaded pic, url, name and
 * types from the query, and sets states and orders to 1.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// slides + picture ads
    /// </summary>
    public class SlidePicUrl
    {
        public int id { get; set; }
        public string pic { get; set; }
        public string url { get; set; }
        public int? orders { get; set; }
        public string name { get; set; }
        public int? types { get; set; }
        public int? states { get; set; }
    }
}
