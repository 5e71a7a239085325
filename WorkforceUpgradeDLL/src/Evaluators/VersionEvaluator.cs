/*
 * Decides upgrade conditions by comparing the highest version recorded in the AppVersion table
 * with the version given in the condition. Setup builds a DataSource from the connection string
 * and provider, and DatabaseVersion uses it to open a fresh connection for each check. IsValidFor
 * therefore needs Setup to have run first.
 */
using System;
using System.Text;
using System.Data;
using RENDALOR.Database.Comparator.Plugins;
using RENDALOR.Database.Comparator.Interfaces;
using RENDALOR.Configuration;

namespace WorkforceUpgrade.DLL.Evaluators
{
    public class VersionEvaluator : IConditionEvaluator
    {
        private DataSource m_datasource;

        #region IConditionEvaluator Members

        public void Setup(string connectionString, Type provider)
        {
            m_datasource = new DataSource(connectionString,provider);
        }

        private Version DatabaseVersion()
        {
            using (IDbConnection connection = m_datasource.GetConnection())
            {
                connection.Open();
                try
                {
                    using (IDbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = @"SELECT TOP 1 DatabaseVersion
                                                FROM AppVersion ORDER BY 
                                                CONVERT(INT, PARSENAME(LTRIM(RTRIM(DatabaseVersion)), 4)) DESC,
                                                CONVERT(INT,PARSENAME(LTRIM(RTRIM(DatabaseVersion)), 3)) DESC,
                                                CONVERT(INT,PARSENAME(LTRIM(RTRIM(DatabaseVersion)), 2)) DESC, 
                                                CONVERT(INT,PARSENAME(LTRIM(RTRIM(DatabaseVersion)), 1)) DESC"

                        ;

                        using (IDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                return new Version(reader.GetString(0));
                            }
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            // Reached only when AppVersion returns no row; a fixed fallback version is then
            // compared instead.
            return new Version("6.5.0");
        }

        public bool IsValidFor(Condition condition)
        {
            // Any failure, such as a connection error or a condition value that Version cannot
            // parse, is swallowed and yields false, as does a comparison type not listed in the
            // switch.
            try
            {
                Version dbVersion = DatabaseVersion();
                // System.Version compares parts in order and ranks a missing part lower than zero,
                // so a condition of 6.5 counts as less than a database version of 6.5.0.
                Version rVersion = new Version(condition.Value);

                switch (condition.ComparisonType)
                {
                    case ComparisonType.Equal:
                        return (dbVersion == rVersion);
                    case ComparisonType.GreaterThan:
                        return (dbVersion > rVersion);
                    case ComparisonType.GreaterThanOrEqual:
                        return (dbVersion >= rVersion);
                    case ComparisonType.LessThan:
                        return (dbVersion < rVersion);
                    case ComparisonType.LessThanOrEqual:
                        return (dbVersion <= rVersion);
                    case ComparisonType.NotEqual:
                        return (dbVersion != rVersion);
                }
            }
            catch { }

            return false;
        }

        #endregion
    }
}
