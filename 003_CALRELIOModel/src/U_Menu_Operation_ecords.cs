namespace CALRELIO.Model
{
    /// <summary>
    /// user menu operation log
    /// </summary>
    public class U_Menu_Operation_ecords
    {
        public string msg { get; set; }
        public int? userid { get; set; }
        public string addtime { get; set; }
    }
}
