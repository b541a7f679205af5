namespace CALRELIO.Model
{
    /// <summary>
    /// user login log
    /// </summary>
    public class U_LoginRecode
    {
        public string addtime { get; set; }
        public int? Userid { get; set; }
        public string ip { get; set; }
    }
}
