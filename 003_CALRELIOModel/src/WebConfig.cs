namespace CALRELIO.Model
{
    /// <summary>
    /// switches (rows 1,2,3)
    /// </summary>
    public class WebConfig
    {
        public int id { get; set; }
        public string key { get; set; }
        public string value { get; set; }
    }
}
