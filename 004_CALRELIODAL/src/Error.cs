/*
 * Inserts rows into the Error table through DbHelperSQLite.Insert, binding addtime, content,
 * domian, type and url from the model and writing the new id back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:Error（client error log）
    /// </summary>
    public class Error
    {
        private const string Fields = "addtime,content,domian,type,url";

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Error model)
        {
            return DbHelperSQLite.Insert("Error", Fields, model);
        }
    }
}
