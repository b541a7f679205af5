/*
 * Saves two site settings from admin input: WebConfig record 1 gets the thumbnail text and record
 * 2 gets the watermark choice, each with key set to "1". Page_Load is empty, so the stored values
 * are not loaded into the controls here.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALRELIO.BLL;

namespace CALRELIO.Web.Admin.WebConfig
{
    public partial class List : Assist.Admin_Login_States_Ctrl
    {
        CALRELIO.BLL.WebConfig bll = new CALRELIO.BLL.WebConfig();
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void BtnThumb_Click(object sender, EventArgs e)
        {
            Model.WebConfig model = bll.GetModel(1);
            model.key = "1";
            model.value = TxtThumbString.Text;
            bll.Update(model);

        }
        protected void BtnShuiYin_Click(object sender, EventArgs e)
        {
            Model.WebConfig model = bll.GetModel(2);
            model.key = "1";
            model.value = DdlShuiYin.SelectedValue;
            bll.Update(model);
        }

    }
}
