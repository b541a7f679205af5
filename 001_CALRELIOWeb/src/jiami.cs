using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CALRELIO.Web
{
    public partial class jiami : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Write(CALRELIO.Assist.DESEncrypt.Encrypt("Data Source=|DataDirectory|\\K2_Address;Pooling=true;Version=3;Password=YOUR_DB_PASSWORD"));
        }
    }
}
