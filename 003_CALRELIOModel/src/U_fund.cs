namespace CALRELIO.Model
{
    /// <summary>
    /// member balance (one row per user)
    /// </summary>
    public class U_fund
    {
        public int id { get; set; }
        public string addtime { get; set; }
        public decimal? money { get; set; }
        public int? userid { get; set; }
    }
}
