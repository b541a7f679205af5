namespace CALRELIO.Model
{
    /// <summary>
    /// site switches: row 1 watermark text or picture, row 2 watermark on or off, row 3 static or dynamic pages
    /// </summary>
    public class WebConfig
    {
        public int id { get; set; }
        public string key { get; set; }
        public string value { get; set; }
    }
}
