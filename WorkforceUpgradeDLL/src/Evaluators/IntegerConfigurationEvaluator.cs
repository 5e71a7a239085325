/*
 * Decides upgrade conditions by comparing an integer read from database configuration with the
 * numeric value in the condition. Setup stores the connection string and reads the GroupId install
 * property as a Guid. Setup must run before IsValidFor, because each check opens a new connection
 * with the stored string and queries the value through dbo.GetConfigInt for the stored group
 * before applying the requested comparison.
 */
using System;
using RENDALOR.Database.Comparator.Interfaces;
using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;
using RENDALOR.Database.Comparator.Core;

namespace WorkforceUpgrade.DLL.Evaluators
{
    public class IntegerConfigurationEvaluator : IConditionEvaluator
    {
        #region Class Variables
        private String mConnectionString = String.Empty;
        private Guid mGroupId = Guid.Empty;
        #endregion
        #region IConditionEvaluator Members

        public void Setup(string connectionString, Type provider)
        {
            mConnectionString = connectionString;
            mGroupId = new Guid(GlobalInstallProperties.Instance().Property("GroupId").Value);
        }

        #endregion

        /// <summary>
        /// Runs one scalar call to dbo.GetConfigInt scoped to the stored group id and the 'UPGRADE'
        /// section, passing 0 as the last argument; a null key is sent as DBNull.
        /// </summary>
        private int GetConfigInt(String configKey)
        {
            using (SqlConnection connection = new SqlConnection(mConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT dbo.GetConfigInt(@GroupId, 'UPGRADE', @ConfigKey, 0)";
                        command.Parameters.Add(new SqlParameter("@GroupId", mGroupId.ToString()));
                        command.Parameters.Add(new SqlParameter("@ConfigKey", (object)configKey ?? DBNull.Value));
                        return Convert.ToInt32(command.ExecuteScalar());
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        public bool IsValidFor(Condition condition)
        {
            // The configured value is the left operand and the condition value the right, so a
            // config value of 5 with a GreaterThan condition of 3 gives true. The query runs even
            // when the condition value then fails to parse, which gives false, as does any
            // comparison type not listed.
            Int32 lVal = GetConfigInt(condition.Name);
            Int32 rVal = -1;
            
            if (Int32.TryParse(condition.Value,out rVal))
            {
                switch(condition.ComparisonType)
                {
                    case ComparisonType.Equal: return (lVal==rVal);
                    case ComparisonType.GreaterThan: return (lVal > rVal);
                    case ComparisonType.GreaterThanOrEqual: return (lVal >= rVal);
                    case ComparisonType.LessThan: return (lVal < rVal);
                    case ComparisonType.LessThanOrEqual: return (lVal <= rVal);
                    case ComparisonType.NotEqual: return (lVal != rVal);
                    default: return false;
                }
            }

            return false;
        }
    }
}
