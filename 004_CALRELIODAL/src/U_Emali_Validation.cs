/*
 * Inserts one row into U_Emali_Validation through DbHelperSQLite.Insert, binding addtime, Email
 * and UserId from the model and writing the new id back to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:U_Emali_Validation（e-mail validation log）
    /// </summary>
    public class U_Emali_Validation
    {
        private const string Fields = "addtime,Email,UserId";

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Emali_Validation model)
        {
            return DbHelperSQLite.Insert("U_Emali_Validation", Fields, model);
        }
    }
}
