/*
 * Data holder for one member: Names, Pass, NikeNames, Email, a string Addtime and a nullable store
 * value.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// member accounts
    /// </summary>
    public class U_Users
    {
        public int Id { get; set; }
        public string Names { get; set; }
        public string Pass { get; set; }
        public string NikeNames { get; set; }
        public string Email { get; set; }
        public string Addtime { get; set; }
        public int? store { get; set; }
    }
}
