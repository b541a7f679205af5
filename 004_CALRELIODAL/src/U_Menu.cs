/*
 * Inserts one row into U_Menu through DbHelperSQLite.Insert, binding the six listed columns from
 * same-named model properties and storing the new id on the model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:U_Menu（user-created menus）
    /// </summary>
    public class U_Menu
    {
        private const string Fields = "Name,Types,Orders,FatherMenuId,keywords,descript";

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Menu model)
        {
            return DbHelperSQLite.Insert("U_Menu", Fields, model);
        }
    }
}
