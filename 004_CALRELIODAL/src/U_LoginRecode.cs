/*
 * Inserts one row into U_LoginRecode through DbHelperSQLite.Insert, taking addtime, Userid and ip
 * from same-named model properties and setting the model's id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:U_LoginRecode（user login log）
    /// </summary>
    public class U_LoginRecode
    {
        private const string Fields = "addtime,Userid,ip";

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_LoginRecode model)
        {
            return DbHelperSQLite.Insert("U_LoginRecode", Fields, model);
        }
    }
}
