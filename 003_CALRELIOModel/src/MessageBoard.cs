/*
 * Data holder for one guestbook message: name, phone, email, qq, title, content, a string addtime
 * and nullable states. It has no id.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// guestbook entries added in Admin/MessageBoard1/Add.aspx
    /// </summary>
    public class MessageBoard
    {
        public string name { get; set; }
        public string phone { get; set; }
        public string content { get; set; }
        public string email { get; set; }
        public string qq { get; set; }
        public string title { get; set; }
        public string addtime { get; set; }
        public int? states { get; set; }
    }
}
