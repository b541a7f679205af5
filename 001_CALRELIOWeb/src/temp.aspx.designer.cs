namespace CALRELIO.Web
{
    public partial class temp
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    }
}
