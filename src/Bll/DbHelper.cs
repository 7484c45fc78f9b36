/*
 * Runs parameterized SQL against the database named by the Preference connection string and maps
 * result rows onto plain objects. Open builds a provider-neutral connection from that setting, and
 * Command binds each argument by position. Query and Execute combine the two and dispose the
 * connection after every call, so no connection is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Reflection;

namespace VALRELIO.Services.Preference.Bll
{
    /// <summary>
    /// 数据访问：打开 Web.config 中 Preference 连接，SQL 的值一律以参数 @p0、@p1… 传入
    /// </summary>
    internal static class DbHelper
    {
        private static DbCommand Command(DbConnection conn, string sql, object[] args)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = "@p" + i;
                param.Value = args[i] ?? DBNull.Value;
                cmd.Parameters.Add(param);
            }
            return cmd;
        }

        private static DbConnection Open()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["Preference"];
            // The factory comes from the setting's providerName, so any registered ADO.NET
            // provider can serve.
            DbConnection conn = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            conn.ConnectionString = settings.ConnectionString;
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 查询，按列名填充 T 的同名属性
        /// </summary>
        public static List<T> Query<T>(string sql, params object[] args) where T : new()
        {
            List<T> list = new List<T>();
            using (DbConnection conn = Open())
            using (DbDataReader reader = Command(conn, sql, args).ExecuteReader())
            {
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // NULL columns are skipped, which leaves the property at its default, such
                        // as null for strings.
                        if (!reader.IsDBNull(i))
                        {
                            PropertyInfo prop = typeof(T).GetProperty(reader.GetName(i));
                            // Each column is matched to the property with the same name and
                            // converted to that property's type. For example, a numeric DispOrder
                            // value becomes SectionInfo's int.
                            prop.SetValue(item, Convert.ChangeType(reader.GetValue(i), prop.PropertyType));
                        }
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// 执行，返回受影响的行数
        /// </summary>
        public static int Execute(string sql, params object[] args)
        {
            using (DbConnection conn = Open())
            {
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }
    }
}
