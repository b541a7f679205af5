/*
 * Runs SQLite commands for the per-table access classes, opening a fresh connection from the
 * configured string on each call and disposing it before returning. Query feeds GetModelList and
 * GetModel, which map result columns onto model properties by name. GetSingle backs GetMaxID and
 * Insert. Insert and Update build their SQL from a comma-separated field list and pull values
 * through Parameters, so each listed field must name a public model property. Calls share only the
 * connection string, and none joins a transaction with another.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Reflection;
using Mono.Data.Sqlite;

namespace CALRELIO.DAL
{
    /// <summary>
    /// SQLite 数据访问基础类，连接字符串取自配置 ConnectionString
    /// </summary>
    public abstract class DbHelperSQLite
    {
        /// <summary>
        /// Read once when the type is first used; a missing ConnectionString entry makes that first
        /// use fail with a type initializer exception. Methods read this field on each call, so
        /// assigning it later redirects later connections.
        /// </summary>
        public static string connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SqliteParameter[] cmdParms)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand cmd = new SqliteCommand(SQLString, connection))
            {
                cmd.Parameters.AddRange(cmdParms);
                connection.Open();
                // Returns SQLite's affected-row count. Update and DeleteList treat any value above
                // zero as success.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列（无结果时为 null）
        /// </summary>
        public static object GetSingle(string SQLString, params SqliteParameter[] cmdParms)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand cmd = new SqliteCommand(SQLString, connection))
            {
                cmd.Parameters.AddRange(cmdParms);
                connection.Open();
                object obj = cmd.ExecuteScalar();
                // A missing row and a SQL NULL both come back as null, so callers test only for
                // null.
                return (obj == null || obj == DBNull.Value) ? null : obj;
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params SqliteParameter[] cmdParms)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand cmd = new SqliteCommand(SQLString, connection))
            {
                cmd.Parameters.AddRange(cmdParms);
                DataSet ds = new DataSet();
                // The adapter opens and closes the connection itself. Results land in a table
                // named ds, which GetModelList reads as Tables[0].
                new SqliteDataAdapter(cmd).Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 取表中最大的 id，空表为 0
        /// </summary>
        public static int GetMaxID(string TableName)
        {
            object obj = GetSingle("select max(id) from " + TableName);
            // On an empty table, max(id) is NULL, GetSingle returns null, and the result is 0.
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// 按字段列表（逗号分隔）插入一条数据，值取自 model 的同名属性；新行的 id 写回 model 的 id 属性
        /// </summary>
        public static bool Insert(string TableName, string Fields, object model)
        {
            // Turns "addtime,Email,UserId" into "@addtime,@Email,@UserId", matching the names
            // Parameters creates for the same list.
            string values = "@" + Fields.Replace(",", ",@");
            // The trailing select in the same command returns the inserted row's rowid, which
            // GetSingle hands back as the new id.
            object id = GetSingle("insert into " + TableName + "(" + Fields + ") values(" + values + "); select last_insert_rowid()", Parameters(model, Fields));
            // Looked up ignoring case, so a property named id or Id receives the new key.
            PropertyInfo key = model.GetType().GetProperty("id", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (id != null && key != null)
            {
                // ChangeType converts the rowid to the property's type, unwrapping a nullable type
                // first; for example, 42 becomes int 42 for an int? property.
                key.SetValue(model, Convert.ChangeType(id, Nullable.GetUnderlyingType(key.PropertyType) ?? key.PropertyType), null);
            }
            // True whenever the command produced an id, even if the model has no id property to
            // receive it.
            return id != null;
        }

        /// <summary>
        /// 按字段列表更新 Key 所指的一条数据
        /// </summary>
        public static bool Update(string TableName, string Fields, string Key, object model)
        {
            List<string> sets = new List<string>();
            foreach (string field in Fields.Split(','))
            {
                sets.Add(field + "=@" + field);
            }
            // The filter column is always id. Key only picks the parameter and property name; for
            // example, Key "Id" gives where id=@Id.
            string strSql = "update " + TableName + " set " + string.Join(",", sets) + " where id=@" + Key;
            // Key is appended so that its property value is bound too. False means no row had that
            // id.
            return ExecuteSql(strSql, Parameters(model, Fields + "," + Key)) > 0;
        }

        /// <summary>
        /// 批量删除，idlist 形如 "5,9"
        /// </summary>
        public static bool DeleteList(string TableName, string idlist)
        {
            // Each item must parse as an int. An empty item, such as one after a trailing comma,
            // makes int.Parse throw before anything is deleted.
            string[] ids = idlist.Split(',');
            SqliteParameter[] parms = new SqliteParameter[ids.Length];
            string[] names = new string[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@id" + i;
                parms[i] = new SqliteParameter(names[i], int.Parse(ids[i]));
            }
            // For "5,9" this runs delete ... where id in (@id0,@id1) with 5 and 9 bound.
            return ExecuteSql("delete from " + TableName + " where id in (" + string.Join(",", names) + ")", parms) > 0;
        }

        /// <summary>
        /// 以 model 的属性值生成参数
        /// </summary>
        public static SqliteParameter[] Parameters(object model, string Fields)
        {
            string[] fields = Fields.Split(',');
            SqliteParameter[] parms = new SqliteParameter[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                // GetProperty here is case-sensitive, so a field that does not match a property
                // name exactly makes this line throw.
                object value = model.GetType().GetProperty(fields[i]).GetValue(model, null);
                // A null property value is sent as DBNull, so SQLite stores NULL.
                parms[i] = new SqliteParameter("@" + fields[i], value ?? DBNull.Value);
            }
            return parms;
        }

        /// <summary>
        /// 查询得到实体列表，空文本字段读为 ""
        /// </summary>
        public static List<T> GetModelList<T>(string SQLString, params SqliteParameter[] cmdParms) where T : new()
        {
            DataTable dt = Query(SQLString, cmdParms).Tables[0];
            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T model = new T();
                foreach (PropertyInfo property in typeof(T).GetProperties())
                {
                    // Properties with no matching result column keep their constructor defaults.
                    if (!dt.Columns.Contains(property.Name))
                    {
                        continue;
                    }
                    object value = row[property.Name];
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    if (value == DBNull.Value)
                    {
                        // A SQL NULL becomes an empty string for string properties and null for
                        // every other type.
                        property.SetValue(model, type == typeof(string) ? "" : null, null);
                    }
                    else
                    {
                        property.SetValue(model, Convert.ChangeType(value, type), null);
                    }
                }
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 查询得到一个实体，无记录时为 null
        /// </summary>
        public static T GetModel<T>(string SQLString, params SqliteParameter[] cmdParms) where T : class, new()
        {
            List<T> list = GetModelList<T>(SQLString, cmdParms);
            // Only the first row is kept; any further matches are read and dropped.
            return list.Count > 0 ? list[0] : null;
        }
    }
}
