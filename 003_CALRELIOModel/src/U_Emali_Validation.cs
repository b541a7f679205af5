namespace CALRELIO.Model
{
    /// <summary>
    /// e-mail validation log
    /// </summary>
    public class U_Emali_Validation
    {
        public string addtime { get; set; }
        public string Email { get; set; }
        public int? UserId { get; set; }
    }
}
