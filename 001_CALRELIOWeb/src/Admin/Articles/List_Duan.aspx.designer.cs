namespace CALRELIO.Web.Admin.Articles
{
    public partial class List_Duan
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.GridView gridView;
    }
}
