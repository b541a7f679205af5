/*
 * Reads User_Info rows as Model.User_Info objects through DbHelperSQLite.GetModelList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:User_Info（member profile）
    /// </summary>
    public class User_Info
    {
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.User_Info> GetModelList(string strWhere)
        {
            // strWhere goes verbatim after where, and properties with no matching column keep
            // their defaults.
            return DbHelperSQLite.GetModelList<Model.User_Info>("select * from User_Info where " + strWhere);
        }
    }
}
