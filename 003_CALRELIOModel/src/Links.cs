/*
 * Data holder for one link with an int id: name, url and pic, plus nullable orders and types.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// friend links
    /// </summary>
    public class Links
    {
        public int id { get; set; }
        public string name { get; set; }
        public string url { get; set; }
        public string pic { get; set; }
        public int? orders { get; set; }
        public int? types { get; set; }
    }
}
