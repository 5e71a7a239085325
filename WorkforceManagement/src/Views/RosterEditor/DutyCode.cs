using System;
using System.Data.SqlClient;
using RENDALOR.Database.Core;

namespace WorkforceManagement.Views.RosterEditor
{
    /// <summary>
    /// The duty codes: a code list of table Code, whose master row (a Code row without a master,
    /// as NonStaticCode's lists) is named "Duties".
    /// </summary>
    internal static class DutyCode
    {
        public static Guid MasterCode
        {
            get
            {
                using (SqlConnection connection = new BaseDBManager().GetConnection())
                using (SqlCommand command = new SqlCommand("SELECT ID FROM Code WHERE CodesMasterID IS NULL AND Description=@List", connection))
                {
                    if (connection.State != System.Data.ConnectionState.Open) connection.Open();
                    command.Parameters.AddWithValue("@List", "Duties");
                    object id = command.ExecuteScalar();
                    return id == null || id == DBNull.Value ? Guid.Empty : (Guid)id;
                }
            }
        }
    }
}
