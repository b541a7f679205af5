namespace CALRELIO.Web.Admin.Audit
{
    public partial class List_Sotre
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.GridView gridView;
        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
