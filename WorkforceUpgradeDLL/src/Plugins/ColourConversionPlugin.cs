/*
 * Rewrites the colour columns of every SiteSetting row from OLE colour integers to ARGB integers,
 * and does nothing when that table is absent. Execute first asks RequiresConversion whether the
 * table exists. It then streams the rows through a reader on one connection and sends one UPDATE
 * per row through a second connection.
 */
using RENDALOR.Database.Comparator.Plugins;
using System;
using System.Drawing;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class ColourConversionPlugin : SkeletonDbPlugin
    {
        /// <summary>
        /// Construct a database update plugin.
        /// </summary>
        public ColourConversionPlugin() : base("ColourConversionPlugin", PluginType.Default)
        {
        }

        /// <summary>
        /// Counts rows in sys.tables named SiteSetting and returns true when the count is above
        /// zero. The name alone is matched, so a table of that name in any schema of the current
        /// database counts.
        /// </summary>
        private bool RequiresConversion()
        {
            // If SiteSetting exists we need to convert
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT COUNT(*) FROM sys.tables WHERE name='SiteSetting'";
                        return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Execute this plugin.
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public override string Execute(object sender)
        {
            // When the table is missing, no connection beyond the check is opened and the method
            // falls through to return an empty string.
            if (RequiresConversion())
            {
                using (SqlConnection outerConn = new SqlConnection(ConnectionString))
                {
                    // An open SqlDataReader keeps its connection busy until it is closed, so the
                    // reads stay on innerConn and the updates go through outerConn.
                    using (SqlConnection innerConn = new SqlConnection(ConnectionString))
                    {
                        innerConn.Open();
                        outerConn.Open();

                        try
                        {
                            using (SqlCommand selectCmd = innerConn.CreateCommand())
                            {
                                SqlCommand updateCmd = outerConn.CreateCommand();
                                updateCmd.CommandText = @"UPDATE SiteSetting SET lColorAvail=@lColorAvail,lColorNotAvail=@lColorNotAvail,
                                                        lColorHoliday=@lColorHoliday,lColorWorking=@lColorWorking,
                                                        lColorNotWorking=@lColorNotWorking,lColorBreak=@lColorBreak,lCasEmpColor=@lCasEmpColor,
                                                        lFTEmpColor=@lFTEmpColor,lSalEmpColor=@lSalEmpColor,lPTEmpColor=@lPTEmpColor WHERE Id=@Id";

                                // Converted values carry full alpha, so ToArgb makes them
                                // negative, e.g. OLE 255 (red) becomes 0xFFFF0000, which is
                                // -65536. Rows whose lColorBreak is already negative are skipped,
                                // so a rerun does not convert them twice; only lColorBreak is
                                // tested. Zero is OLE black and is converted.
                                selectCmd.CommandText = @"SELECT lColorAvail,lColorNotAvail,lColorHoliday,lColorWorking,lColorNotWorking,lColorBreak,Id, 
                                            lCasEmpColor,lFTEmpColor,lPTEmpColor,lSalEmpColor
                                            FROM SiteSetting WHERE lColorBreak >= 0";
                                using (SqlDataReader sqlReader = selectCmd.ExecuteReader())
                                {
                                    while (sqlReader.Read())
                                    {
                                        // Each colour column is read as a 64-bit value and cast to
                                        // int before conversion. For example, OLE 16711680
                                        // (0x00FF0000, which is blue in OLE's BGR byte order)
                                        // becomes ARGB 0xFF0000FF, which is -16776961.
                                        Color col0 = ColorTranslator.FromOle((int)sqlReader.GetInt64(0));
                                        Color col1 = ColorTranslator.FromOle((int)sqlReader.GetInt64(1));
                                        Color col2 = ColorTranslator.FromOle((int)sqlReader.GetInt64(2));
                                        Color col3 = ColorTranslator.FromOle((int)sqlReader.GetInt64(3));
                                        Color col4 = ColorTranslator.FromOle((int)sqlReader.GetInt64(4));
                                        Color col5 = ColorTranslator.FromOle((int)sqlReader.GetInt64(5));
                                        // Id sits at ordinal 6 of the SELECT list and is read as a
                                        // 32-bit int. The ordinals follow the SELECT column order,
                                        // not the UPDATE order.
                                        int id = sqlReader.GetInt32(6);
                                        Color cas = ColorTranslator.FromOle((int)sqlReader.GetInt64(7));
                                        Color fte = ColorTranslator.FromOle((int)sqlReader.GetInt64(8));
                                        Color pte = ColorTranslator.FromOle((int)sqlReader.GetInt64(9));
                                        // pte holds ordinal 9 (lPTEmpColor) and pt holds ordinal
                                        // 10 (lSalEmpColor). The Add calls below bind pt to
                                        // @lSalEmpColor and pte to @lPTEmpColor, so each value
                                        // returns to its own column.
                                        Color pt = ColorTranslator.FromOle((int)sqlReader.GetInt64(10));

                                        // The same command object is reused for every row, so the
                                        // previous row's parameters must be removed before the new
                                        // ones are added.
                                        updateCmd.Parameters.Clear();
                                        updateCmd.Parameters.Add(new SqlParameter("@Id", id));
                                        updateCmd.Parameters.Add(new SqlParameter("@lColorAvail", col0.ToArgb()));
                                        updateCmd.Parameters.Add(new SqlParameter("@lColorNotAvail", col1.ToArgb()));
                                        updateCmd.Parameters.Add(new SqlParameter("@lColorHoliday", col2.ToArgb()));
                                        updateCmd.Parameters.Add(new SqlParameter("@lColorWorking", col3.ToArgb()));
                                        updateCmd.Parameters.Add(new SqlParameter("@lColorNotWorking", col4.ToArgb()));
                                        updateCmd.Parameters.Add(new SqlParameter("@lColorBreak", col5.ToArgb()));
                                        updateCmd.Parameters.Add(new SqlParameter("@lCasEmpColor", cas.ToArgb()));
                                        updateCmd.Parameters.Add(new SqlParameter("@lFTEmpColor", fte.ToArgb()));
                                        updateCmd.Parameters.Add(new SqlParameter("@lSalEmpColor", pt.ToArgb()));
                                        updateCmd.Parameters.Add(new SqlParameter("@lPTEmpColor", pte.ToArgb()));
                                        // Each row is updated on its own. If an exception stops
                                        // the loop, rows already written keep their ARGB values,
                                        // and the lColorBreak filter leaves them out of a later
                                        // run.
                                        updateCmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Runs on both success and exception, after the reader has been
                            // disposed, so both connections are closed before the using blocks
                            // end.
                            outerConn.Close();
                            innerConn.Close();
                        }
                    }
                }
            }
            // The result is an empty string whether or not any rows were converted.
            return string.Empty;
        }
    }
}
