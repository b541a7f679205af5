namespace CALRELIO.Model
{
    /// <summary>
    /// member shop/work profile (store audit)
    /// </summary>
    public class User_Work_Info
    {
        public int id { get; set; }
        public string name { get; set; }
        public string position { get; set; }
        public string info { get; set; }
        public string business { get; set; }
    }
}
