/*
 * Adds rows to the MessageBoard table through DbHelperSQLite.Insert, binding the eight listed
 * columns from same-named model properties and writing the new id back to the model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:MessageBoard（guestbook entries added in Admin/MessageBoard1/Add.aspx）
    /// </summary>
    public class MessageBoard
    {
        private const string Fields = "name,phone,content,email,qq,title,addtime,states";

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.MessageBoard model)
        {
            return DbHelperSQLite.Insert("MessageBoard", Fields, model);
        }
    }
}
