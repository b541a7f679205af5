namespace CALRELIO.Web.Admin
{
    public partial class Slide_Manage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblAdd;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;

        protected global::System.Web.UI.WebControls.GridView gridView;

        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
