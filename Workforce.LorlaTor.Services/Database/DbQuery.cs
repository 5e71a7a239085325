using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Transactions;
using RENDALOR.Database.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Runs a manager's SQL with its parameters given as name, value, name, value, ... (null goes
    /// as DBNull) and maps each row. Under an ambient transaction the commands share one
    /// connection, open until the transaction ends: a single connection keeps the transaction
    /// local, and Mono's System.Transactions fails at the scope's end when an enlisted connection
    /// was closed inside it.
    /// </summary>
    internal static class DbQuery
    {
        private static readonly Dictionary<string, SqlConnection> enlisted = new Dictionary<string, SqlConnection>();

        public static List<T> Read<T>(BaseDBManager manager, string sql, Func<SqlDataReader, T> map, params object[] parameters)
        {
            return Run(manager, sql, parameters, command =>
            {
                List<T> rows = new List<T>();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        rows.Add(map(reader));
                }
                return rows;
            });
        }

        /// <summary>
        /// Runs the statement; returns the number of rows it changed.
        /// </summary>
        public static int Execute(BaseDBManager manager, string sql, params object[] parameters)
        {
            return Run(manager, sql, parameters, command => command.ExecuteNonQuery());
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

        private static T Run<T>(BaseDBManager manager, string sql, object[] parameters, Func<SqlCommand, T> run)
        {
            Transaction transaction = Transaction.Current;
            SqlConnection connection = transaction == null ? manager.GetConnection() : Enlisted(manager, transaction);
            try
            {
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    for (int i = 0; i < parameters.Length; i += 2)
                        command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                    if (transaction == null) connection.Open();
                    return run(command);
                }
            }
            finally
            {
                if (transaction == null) connection.Dispose();
            }
        }

        private static SqlConnection Enlisted(BaseDBManager manager, Transaction transaction)
        {
            SqlConnection connection = manager.GetConnection();
            string key = transaction.TransactionInformation.LocalIdentifier + connection.ConnectionString;
            lock (enlisted)
            {
                SqlConnection shared;
                if (enlisted.TryGetValue(key, out shared)) return shared;
                connection.Open();
                enlisted.Add(key, connection);
            }
            transaction.TransactionCompleted += (sender, e) =>
            {
                lock (enlisted) enlisted.Remove(key);
                connection.Dispose();
            };
            return connection;
        }
    }
}
