/*
 * Data holder for a reply: its text and time, plus nullable MsgId and UserId.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// replies to U_Msg
    /// </summary>
    public class U_Msg_Reply
    {
        public string addtime { get; set; }
        public string msg { get; set; }
        public int? MsgId { get; set; }
        public int? UserId { get; set; }
    }
}
