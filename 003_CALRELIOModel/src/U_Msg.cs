/*
 * Data holder for one visitor message: title and text, nullable types, UserId and State, and
 * Addtimes as a string.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// visitors' messages (Service/AddMsg.ashx)
    /// </summary>
    public class U_Msg
    {
        public int id { get; set; }
        public string msg { get; set; }
        public string msgtitle { get; set; }
        public int? types { get; set; }
        public int? UserId { get; set; }
        public int? State { get; set; }
        public string Addtimes { get; set; }
    }
}
