namespace CALRELIO.Web.Users
{
    public partial class Art_Add
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
