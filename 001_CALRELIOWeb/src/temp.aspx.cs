/*
 * Code-behind for a page with a form and a drop-down list, whose load handler is empty.
 */
using System;

namespace CALRELIO.Web
{
    public partial class temp : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
