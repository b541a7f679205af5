/*
 * Adds advertisement records by handing each model to DAL.Ads and returning its success flag
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// advertisements (Admin/Links/Ads.aspx)
    /// </summary>
    public class Ads
    {
        private readonly DAL.Ads dal = new DAL.Ads();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Ads model)
        {
            return dal.Add(model);
        }
    }
}
