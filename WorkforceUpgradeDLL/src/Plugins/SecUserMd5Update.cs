/*
 * Replaces every SecUser password with an uppercase hex MD5 digest. Execute reads all Id and
 * Password pairs into SecUserPassword objects and lets the reader close. It then issues one UPDATE
 * per user on the same connection, writing the value Md5Password computes. Md5Password leaves any
 * 32-character value untouched, so passwords converted by an earlier run are not hashed a second
 * time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using RENDALOR.Database.Comparator.Plugins;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class SecUserMd5UpdatePlugin : SkeletonDbPlugin
    {
        public SecUserMd5UpdatePlugin() : base("MD5 Password Update", PluginType.Sql)
        {
        }

        public override string Execute(object sender)
        {
            // The list is filled first because the updates cannot run on this connection while its
            // reader is still open, unless multiple active result sets are enabled.
            List<SecUserPassword> users = new List<SecUserPassword>();
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand comm = conn.CreateCommand())
                    {
                        comm.CommandText = @"SELECT Id,Password FROM SecUser";
                        using (var reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // GetString throws on a NULL Password, which stops the plugin
                                // before any update is made.
                                users.Add(new SecUserPassword()
                                {
                                    Id = reader.GetGuid(0),
                                    Password = reader.GetString(1)
                                });
                            }
                        }
                    }

                    // Every user is updated, including those whose value did not change.
                    foreach (var user in users)
                    {
                        using (SqlCommand comm = conn.CreateCommand())
                        {
                            comm.CommandText = @"UPDATE SecUser SET Password=@Password WHERE Id=@Id";

                            var param = comm.CreateParameter();
                            param.DbType = DbType.Guid;
                            param.ParameterName = "@Id";
                            param.Value = user.Id;
                            comm.Parameters.Add(param);

                            param = comm.CreateParameter();
                            param.DbType = DbType.String;
                            param.ParameterName = "@Password";
                            param.Value = user.Md5Password;
                            comm.Parameters.Add(param);

                            comm.ExecuteNonQuery();
                        }
                    }



                }
                finally
                {
                    conn.Close();
                }
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Holds one user's id and stored password; Md5Password derives the value that is written back.
    /// </summary>
    internal class SecUserPassword
    {
        public Guid Id { get; set; }
        public string Password { get; set; }
        public string Md5Password
        {
            get
            {
                // A 32-character value is taken as an existing digest and returned unchanged. This
                // also leaves a plain password of exactly 32 characters unhashed.
                if (Password.Length == 32)
                {
                    return Password;
                }

                MD5 md5Hash = MD5.Create();
                // The fixed prefix is joined in front of the password and the text is encoded as
                // ASCII, so any non-ASCII character becomes '?' before hashing.
                byte[] data = md5Hash.ComputeHash(Encoding.ASCII.GetBytes("SALT_PLACEHOLDER" + Password));

                StringBuilder sBuilder = new StringBuilder();

                // Loop through each byte of the hashed data 
                // and format each one as a hexadecimal string.
                for (int i = 0; i < data.Length; i++)
                {
                    // X2 gives two uppercase hex digits per byte, so the 16-byte digest becomes 32
                    // characters (0x0A becomes "0A"), which is the length the check above
                    // recognises.
                    sBuilder.Append(data[i].ToString("X2"));
                }

                // Return the hexadecimal string.
                return sBuilder.ToString();
            }
        }
    }
}
