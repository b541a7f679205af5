/*
 * Data holder for one withdrawal request: bank and card details, and nullable decimals for money,
 * moneyTrue and poundage. It also holds returntime, a states value, msg and userid.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// withdrawal requests
    /// </summary>
    public class U_Withdrawal
    {
        public int id { get; set; }
        public string bandkname { get; set; }
        public string username { get; set; }
        public string UserBankKaiHu { get; set; }
        public string UserCardId { get; set; }
        public string UserReadName { get; set; }
        public decimal? money { get; set; }
        public decimal? moneyTrue { get; set; }
        public decimal? poundage { get; set; }
        public string returntime { get; set; }
        public int? states { get; set; }
        public string msg { get; set; }
        public int? userid { get; set; }
    }
}
