/*
 * Data holder for a user menu entry: Name, keywords and descript, plus nullable Types, Orders and
 * FatherMenuId. It has no id.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// user-created menus
    /// </summary>
    public class U_Menu
    {
        public string Name { get; set; }
        public int? Types { get; set; }
        public int? Orders { get; set; }
        public int? FatherMenuId { get; set; }
        public string keywords { get; set; }
        public string descript { get; set; }
    }
}
