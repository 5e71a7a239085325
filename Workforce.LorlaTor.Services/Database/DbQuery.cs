using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using RENDALOR.Database.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Runs a manager's query with its parameters given as name, value, name, value, ... (null goes
    /// as DBNull) and maps each row.
    /// </summary>
    internal static class DbQuery
    {
        public static List<T> Read<T>(BaseDBManager manager, string sql, Func<SqlDataReader, T> map, params object[] parameters)
        {
            List<T> rows = new List<T>();
            using (SqlConnection connection = manager.GetConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < parameters.Length; i += 2)
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        rows.Add(map(reader));
                }
            }
            return rows;
        }

        /// <summary>
        /// The column's value, or the type's default where it is NULL.
        /// </summary>
        public static T Get<T>(this SqlDataReader reader, string column)
        {
            object value = reader[column];
            if (value == DBNull.Value) return default(T);
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(Guid)) return (T)(object)(value is Guid ? (Guid)value : new Guid(value.ToString()));
            return (T)(type.IsEnum ? Enum.ToObject(type, Convert.ToInt32(value)) : Convert.ChangeType(value, type));
        }
    }
}
