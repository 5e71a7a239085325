/*
 * Runs as a PostPlugin that rewrites the colour columns of every SiteSetting row from OLE colour
 * values to .NET ARGB integers. Execute first calls RequiresConversion, which opens its own
 * short-lived connection to check that the table exists, and does nothing otherwise. It then reads
 * rows through one connection while writing each converted row back through a second. It always
 * returns an empty string, whether or not anything was converted.
 */
using System;
using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class ColourConversionPlugin : SkeletonDbPlugin
    {
        public ColourConversionPlugin()
            : base("ColourConversionPlugin", PluginType.PostPlugin)
        {

        }

        private bool RequiresConversion()
        {
            // Counts tables named SiteSetting in sys.tables of the connected database; a count
            // above zero means the table exists and conversion may proceed.
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT COUNT(*) FROM sys.tables WHERE name='SiteSetting'";
                        return (Convert.ToInt32(command.ExecuteScalar())>0);
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        public override string Execute(object sender)
        {
            // With no SiteSetting table no row is touched and the empty result is returned at
            // once.
            if (RequiresConversion())
            {
                // Two connections are needed because the open SqlDataReader keeps connection2 busy
                // until it is closed, so each row's update goes through connection1 while reading
                // continues.
                using (SqlConnection connection1 = new SqlConnection(ConnectionString))
                using (SqlConnection connection2 = new SqlConnection(ConnectionString))
                {
                    connection2.Open();
                    connection1.Open();
                    try
                    {
                        using (SqlCommand command2 = connection2.CreateCommand())
                        {
                            SqlCommand command1 = connection1.CreateCommand();

                            command1.CommandText = @"UPDATE SiteSetting SET lColorAvail=@lColorAvail,lColorNotAvail=@lColorNotAvail,
                                                        lColorHoliday=@lColorHoliday,lColorWorking=@lColorWorking,
                                                        lColorNotWorking=@lColorNotWorking,lColorBreak=@lColorBreak,lCasEmpColor=@lCasEmpColor,
                                                        lFTEmpColor=@lFTEmpColor,lSalEmpColor=@lSalEmpColor,lPTEmpColor=@lPTEmpColor WHERE Id=@Id";

                            // The lColorBreak >= 0 filter picks rows still holding OLE colours: a
                            // converted value gets alpha 255 from ToArgb, which makes the stored
                            // int negative, so a second run skips rows already done. Only
                            // lColorBreak is tested, and the row's other columns are converted or
                            // skipped along with it.
                            command2.CommandText = @"SELECT lColorAvail,lColorNotAvail,lColorHoliday,lColorWorking,lColorNotWorking,lColorBreak,Id, 
                                            lCasEmpColor,lFTEmpColor,lPTEmpColor,lSalEmpColor
                                            FROM SiteSetting WHERE lColorBreak >= 0";


                            using (SqlDataReader reader = command2.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Each column is read as a 64-bit value and narrowed to the
                                    // 32-bit OLE colour laid out as 0x00BBGGRR, while ToArgb below
                                    // gives 0xAARRGGBB. For example OLE 255 (0x0000FF) is red, and
                                    // ToArgb then returns 0xFFFF0000, which is -65536.
                                    Color avail = System.Drawing.ColorTranslator.FromOle((Int32)reader.GetInt64(0));
                                    Color notAvail = System.Drawing.ColorTranslator.FromOle((Int32)reader.GetInt64(1));
                                    Color holiday = System.Drawing.ColorTranslator.FromOle((Int32)reader.GetInt64(2));
                                    Color working = System.Drawing.ColorTranslator.FromOle((Int32)reader.GetInt64(3));
                                    Color notWorking = System.Drawing.ColorTranslator.FromOle((Int32)reader.GetInt64(4));
                                    Color breaks = System.Drawing.ColorTranslator.FromOle((Int32)reader.GetInt64(5));
                                    // Ordinals follow the SELECT list, where Id sits at 6 between
                                    // the colour columns and lPTEmpColor (9) comes before
                                    // lSalEmpColor (10); reordering that list means changing these
                                    // indices.
                                    Int32 id = reader.GetInt32(6);
                                    Color casColor = System.Drawing.ColorTranslator.FromOle((Int32)reader.GetInt64(7));
                                    Color ftColor = System.Drawing.ColorTranslator.FromOle((Int32)reader.GetInt64(8));
                                    Color ptColor = System.Drawing.ColorTranslator.FromOle((Int32)reader.GetInt64(9));
                                    Color salColor = System.Drawing.ColorTranslator.FromOle((Int32)reader.GetInt64(10));

                                    // command1 is reused for every row, so the previous row's
                                    // parameters must be removed first, or the command would carry
                                    // each name twice.
                                    command1.Parameters.Clear();
                                    command1.Parameters.Add(new SqlParameter("@Id",id));
                                    command1.Parameters.Add(new SqlParameter("@lColorAvail", avail.ToArgb()));
                                    command1.Parameters.Add(new SqlParameter("@lColorNotAvail", notAvail.ToArgb()));
                                    command1.Parameters.Add(new SqlParameter("@lColorHoliday",holiday.ToArgb()));
                                    command1.Parameters.Add(new SqlParameter("@lColorWorking", working.ToArgb()));
                                    command1.Parameters.Add(new SqlParameter("@lColorNotWorking", notWorking.ToArgb()));
                                    command1.Parameters.Add(new SqlParameter("@lColorBreak",breaks.ToArgb()));
                                    command1.Parameters.Add(new SqlParameter("@lCasEmpColor",casColor.ToArgb()));
                                    command1.Parameters.Add(new SqlParameter("@lFTEmpColor",ftColor.ToArgb()));
                                    command1.Parameters.Add(new SqlParameter("@lSalEmpColor",salColor.ToArgb()));
                                    command1.Parameters.Add(new SqlParameter("@lPTEmpColor",ptColor.ToArgb()));

                                    command1.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                    finally
                    {
                        connection1.Close();
                        connection2.Close();
                    }
                }
            }



            return string.Empty;
        }
    }
}
