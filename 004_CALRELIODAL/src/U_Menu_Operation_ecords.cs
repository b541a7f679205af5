/*
 * Inserts one row into U_Menu_Operation_ecords through DbHelperSQLite.Insert, binding msg, userid
 * and addtime from the model. The new row's id is written back to the model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:U_Menu_Operation_ecords（user menu operation log）
    /// </summary>
    public class U_Menu_Operation_ecords
    {
        private const string Fields = "msg,userid,addtime";

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Menu_Operation_ecords model)
        {
            return DbHelperSQLite.Insert("U_Menu_Operation_ecords", Fields, model);
        }
    }
}
