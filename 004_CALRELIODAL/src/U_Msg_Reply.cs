/*
 * Inserts one row into U_Msg_Reply through DbHelperSQLite.Insert, binding addtime, msg, MsgId and
 * UserId from the model and writing back the new id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// 数据访问类:U_Msg_Reply（replies to U_Msg）
    /// </summary>
    public class U_Msg_Reply
    {
        private const string Fields = "addtime,msg,MsgId,UserId";

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.U_Msg_Reply model)
        {
            return DbHelperSQLite.Insert("U_Msg_Reply", Fields, model);
        }
    }
}
