using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Transactions;
using RENDALOR.Database.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Runs a manager's SQL, with the parameters given as name and value pairs (null as NULL), on
    /// a connection of its own; under an ambient transaction the commands share one connection,
    /// open until the transaction ends (a single connection keeps the transaction local, and
    /// Mono's System.Transactions fails at the scope's end when an enlisted connection was closed
    /// inside it).
    /// </summary>
    internal static class SqlRunner
    {
        private static readonly Dictionary<string, SqlConnection> enlisted = new Dictionary<string, SqlConnection>();

        internal static int Execute(BaseDBManager manager, string sql, params object[] parameters)
        {
            return Run(manager, connection =>
            {
                using (SqlCommand command = Command(connection, sql, parameters)) return command.ExecuteNonQuery();
            });
        }

        internal static List<T> Read<T>(BaseDBManager manager, string sql, Func<SqlDataReader, T> read, params object[] parameters)
        {
            return Run(manager, connection =>
            {
                List<T> rows = new List<T>();
                using (SqlCommand command = Command(connection, sql, parameters))
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read()) rows.Add(read(reader));
                }
                return rows;
            });
        }

        private static T Run<T>(BaseDBManager manager, Func<SqlConnection, T> run)
        {
            Transaction transaction = Transaction.Current;
            if (transaction == null)
            {
                using (SqlConnection connection = manager.GetConnection())
                {
                    connection.Open();
                    return run(connection);
                }
            }
            SqlConnection shared;
            string key = transaction.TransactionInformation.LocalIdentifier + manager.GetConnection().ConnectionString;
            lock (enlisted)
            {
                if (!enlisted.TryGetValue(key, out shared))
                {
                    shared = manager.GetConnection();
                    shared.Open();
                    enlisted.Add(key, shared);
                    transaction.TransactionCompleted += (sender, e) =>
                    {
                        lock (enlisted) enlisted.Remove(key);
                        shared.Dispose();
                    };
                }
            }
            return run(shared);
        }

        internal static Guid GetGuid(SqlDataReader reader, int i)
        {
            return reader.IsDBNull(i) ? Guid.Empty : reader.GetGuid(i);
        }

        private static SqlCommand Command(SqlConnection connection, string sql, object[] parameters)
        {
            SqlCommand command = new SqlCommand(sql, connection);
            for (int i = 0; i < parameters.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
            }
            return command;
        }
    }
}
