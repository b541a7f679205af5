namespace CALRELIO.Web.Admin.Articles
{
    public partial class List_Dan
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.GridView gridView;
        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
