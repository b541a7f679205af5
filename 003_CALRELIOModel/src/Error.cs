/*
 * Data holder for one logged error: addtime, content, domian, type and url, all strings.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// client error log
    /// </summary>
    public class Error
    {
        public string addtime { get; set; }
        public string content { get; set; }
        public string domian { get; set; }
        public string type { get; set; }
        public string url { get; set; }
    }
}
