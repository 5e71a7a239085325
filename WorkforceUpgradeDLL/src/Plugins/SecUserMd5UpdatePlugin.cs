/*
 * Rewrites every SecUser password as an uppercase hexadecimal MD5 hash. Execute reads all Id and
 * Password pairs into SecUserPassword objects first. Then, on the same open connection, it issues
 * one UPDATE per user with the value of Md5Password. Md5Password returns any 32-character value
 * unchanged, so a hash from an earlier run, which is also 32 characters, is not hashed again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using RENDALOR.Database.Comparator.Plugins;
using RENDALOR.Database.Comparator.Plugins.DbHelpers;

namespace WorkforceUpgrade.DLL.Plugins
{
    using System.Data;
    using System.Data.SqlClient;

    public class SecUserMd5UpdatePlugin : SkeletonDbPlugin
    {
        public SecUserMd5UpdatePlugin() : base("MD5 Password Update", PluginType.Database) {}

        public override string Execute(object sender)
        {
            // Rows are buffered before updating because an open reader blocks further commands on
            // the same connection.
            List<SecUserPassword> userPasswords = new List<SecUserPassword>();
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                try
                {
                    using(SqlCommand cm = cn.CreateCommand())
                    {
                        cm.CommandText = "SELECT Id,Password FROM SecUser";
                        using (SqlDataReader dr = cm.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // GetString throws when Password is NULL; because all reads finish
                                // before any update, such a row aborts the run with nothing
                                // written.
                                userPasswords.Add(new SecUserPassword() { Id = dr.GetGuid(0), Password = dr.GetString(1) });
                            }
                        }
                    }

                    // Updates run without a transaction, so a failure partway leaves earlier users
                    // converted; a rerun skips them through the 32-character check.
                    foreach (SecUserPassword userPassword in userPasswords)
                    {
                        using(SqlCommand cm = cn.CreateCommand())
                        {
                            cm.CommandText = "UPDATE SecUser SET Password=@Password WHERE Id=@Id";
                            SqlParameter parm = cm.CreateParameter();
                            parm.DbType = DbType.Guid;
                            parm.ParameterName = "@Id";
                            parm.Value = userPassword.Id;
                            cm.Parameters.Add(parm);

                            parm = cm.CreateParameter();
                            parm.DbType = DbType.String;
                            parm.ParameterName = "@Password";
                            parm.Value = userPassword.Md5Password;
                            cm.Parameters.Add(parm);
                            cm.ExecuteNonQuery();
                        }    
                    }

                }
                finally
                {
                    cn.Close();
                }
            }
            return string.Empty;
        }
    }

    class SecUserPassword
    {
        private Guid _id;
        private string _password;

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        
        /// <summary>
        /// Computes the hash on every read. A fixed prefix is prepended, and the text is encoded as
        /// ASCII, so non-ASCII characters become '?' before hashing.
        /// </summary>
        public string Md5Password
        {
            get
            {
                if (Password.Length == 32)
                {
                    return Password;
                }

                MD5 md5 = MD5.Create();
                byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes("h&l-wfm" + Password));

                StringBuilder sb = new StringBuilder();
                // Each of the 16 hash bytes formatted with "X2" gives two uppercase hex
                // characters, e.g. 0x0A becomes "0A", for 32 in total.
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
