namespace CALRELIO.Model
{
    /// <summary>
    /// member profile
    /// </summary>
    public class User_Info
    {
        public string address { get; set; }
    }
}
