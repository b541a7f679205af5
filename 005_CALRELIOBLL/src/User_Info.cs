/*
 * Lists member profiles by handing a condition string straight to DAL.User_Info; this class offers
 * no way to add or change a profile.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRELIO.BLL
{
    /// <summary>
    /// member profile
    /// </summary>
    public class User_Info
    {
        private readonly DAL.User_Info dal = new DAL.User_Info();

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.User_Info> GetModelList(string strWhere)
        {
            return dal.GetModelList(strWhere);
        }
    }
}
