/*
 * Data holder for one menu entry: name, SEO keywords and descript, url, two template names, and
 * nullable order, type, group and state.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// CMS menu tree / columns
    /// </summary>
    public class Menu
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so an entry may carry no parent value.
        /// </summary>
        public int? FatherMenuId { get; set; }
        public string Name { get; set; }
        public int? Orders { get; set; }
        public string keywords { get; set; }
        public string descript { get; set; }
        public int? Types { get; set; }
        public string url { get; set; }
        public int? Groups { get; set; }
        public int? states { get; set; }
        public string templateart { get; set; }
        public string templatelist { get; set; }
    }
}
