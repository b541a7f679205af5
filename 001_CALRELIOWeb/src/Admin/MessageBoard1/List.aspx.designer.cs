namespace CALRELIO.Web.Admin.MessageBoard
{
    public partial class List
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.GridView gridView;
    }
}
