/*
 * Data holder for one payment: a string number and addtime, a nullable amount and state, and
 * usreid.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// payments / top-ups
    /// </summary>
    public class U_Pay
    {
        public int id { get; set; }
        public string addtime { get; set; }
        public decimal? amount { get; set; }
        public string number { get; set; }
        public int? usreid { get; set; }
        public int? state { get; set; }
    }
}
