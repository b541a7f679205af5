/*
 * Back-office account with id, nikename and password, read and updated by DAL.Admin.
 */
namespace CALRELIO.Model
{
    /// <summary>
    /// back-office accounts
    /// </summary>
    public class Admin
    {
        public int id { get; set; }
        public string nikename { get; set; }
        public string password { get; set; }
    }
}
