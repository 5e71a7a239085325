/*
 * Holds the keywords of a SQL Server style connection string as separate properties, reads them
 * from text with Parse and writes them back out with ToString. Parse splits the text on ';' and
 * '=', matches each key without regard to case, and stores the value in the matching property. It
 * converts number keywords with int.Parse or long.Parse and yes/no style keywords to the nested
 * enums. ToString walks the properties in a fixed order, skips any still at its unset value (empty
 * string, 0 or None) and, for keywords with synonyms, writes only the first one set. A "Data
 * Source" entry also runs ParseDataSource, which derives the host part into DataSourceServer; the
 * constructor clears every field through Declare, but Parse does not, so parsing twice on one
 * instance keeps keys from the first string that the second lacks.
 */
using System;
using System.Text;
using System.Data.SqlClient;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// The IDisposable members hold and release no resources: Dispose only suppresses finalization,
    /// so the property values stay readable and writable after it is called.
    /// </summary>
    public class ConnectionInfo:IDisposable 
    {
        #region KeyWord Property
        /// <summary>
        /// Every argument enum starts with None, the unset marker: ToString writes no keyword for
        /// None, and Parse falls back to None for any value it does not recognise. True/False and
        /// Yes/No are separate members so the spelling read in is the spelling written out, e.g.
        /// "Pooling=YES" comes back as "Pooling=yes;".
        /// </summary>
        public enum ConnectionResetArgument
        {
            None,
            True,
            False,
            Yes,
            No
        }
        /// <summary>
        /// Same five-member pattern as the other argument enums; Parse maps the Encrypt value to it
        /// and ToString turns it back into lowercase text.
        /// </summary>
        public enum EncryptArgument
        {
            None,
            True,
            False,
            Yes,
            No
        }
        public enum EnlistArgument
        {
            None,
            True,
            False,
            Yes,
            No
        }
        /// <summary>
        /// The only argument enum with an extra member, SSPI; it is shared by IntegratedSecurity
        /// and Trusted_Connection, and Parse accepts "sspi" in any case for both keys.
        /// </summary>
        public enum IntegratedSecurityArgument
        {
            None,
            True,
            False,
            Yes,
            No,
            SSPI
        }
        /// <summary>
        /// Parse maps the Persist Security Info value to this enum; an unknown text such as "maybe"
        /// becomes None, and ToString then leaves the keyword out.
        /// </summary>
        public enum PersistSecurityInfoArgument
        {
            None,
            True,
            False,
            Yes,
            No
        }
        public enum PoolingArgument
        {
            None,
            True,
            False,
            Yes,
            No
        }

        /// <summary>
        /// The backing fields start at the same unset values that Declare assigns: empty strings, 0
        /// and None. ToString treats exactly these values as absent, so an explicit zero such as
        /// "Min Pool Size=0" is parsed but never written back.
        /// </summary>
        string P_ApplicationName="";
        string P_AttachDBFilename="";
        string P_extendedproperties="";
        string P_InitialFileName="";
        /// <summary>
        /// ConnectTimeout and ConnectionTimeout are synonyms kept in separate fields; ToString
        /// writes only Connect Timeout when both are nonzero.
        /// </summary>
        Int32 P_ConnectTimeout=0;
        Int32 P_ConnectionTimeout=0;
        string P_CurrentLanguage="";
        string P_DataSource="";
        string P_Server = "";
        /// <summary>
        /// Not a connection-string keyword: ParseDataSource fills it from the data source text, and
        /// ToString never emits it.
        /// </summary>
        string P_DataSourceServer="";

        /// <summary>
        /// Server, Address, Addr and NetworkAddress are all alternatives to DataSource; ToString
        /// writes at most one of the five, taking DataSource first.
        /// </summary>
        string P_Address="";
        string P_Addr="";
        string P_NetworkAddress="";
        EncryptArgument P_Encrypt=EncryptArgument.None;
        /// <summary>
        /// InitialCatalog and Database are synonyms; ToString prefers Initial Catalog.
        /// </summary>
        string P_InitialCatalog="";
        string P_Database="";
        IntegratedSecurityArgument P_IntegratedSecurity=IntegratedSecurityArgument.None;
        /// <summary>
        /// Trusted_Connection reuses IntegratedSecurityArgument; ToString writes it only when
        /// IntegratedSecurity produces no text.
        /// </summary>
        IntegratedSecurityArgument P_Trusted_Connection=IntegratedSecurityArgument.None;
        string P_NetworkLibrary="";
        string P_Net="";
        /// <summary>
        /// The only numeric field typed long; Parse fills it with long.Parse, while the other
        /// numeric fields use int.Parse.
        /// </summary>
        long P_PacketSize=0;
        /// <summary>
        /// Password and Pwd are synonyms stored separately; ToString writes Password when both are
        /// set.
        /// </summary>
        string P_Password="";
        string P_Pwd="";
        PersistSecurityInfoArgument P_PersistSecurityInfo=PersistSecurityInfoArgument.None;
        /// <summary>
        /// UserID and Uid are synonyms; ToString writes User ID when both are set.
        /// </summary>
        string P_UserID="";
        string P_Uid="";
        string P_WorkstationID="";
        Int32 P_ConnectionLifetime=0;
        ConnectionResetArgument P_ConnectionReset=ConnectionResetArgument.None;
        EnlistArgument P_Enlist=EnlistArgument.None;
        Int32 P_MaxPoolSize=0;
        Int32 P_MinPoolSize=0;
        PoolingArgument P_Pooling=PoolingArgument.None;

        #endregion
        /// <summary>
        /// The public setter stores any value, but the next "Data Source" entry handled by Parse
        /// replaces it, because ParseDataSource clears and recomputes this field.
        /// </summary>
        public string DataSourceServer
        {
            get { return P_DataSourceServer; }
            set { P_DataSourceServer = value; }
        }
        #region Properties
        public string ApplicationName
        {
            get { return P_ApplicationName; }
            set { P_ApplicationName = value; }
        }
        public string AttachDBFilename
        {
            get { return P_AttachDBFilename; }
            set { P_AttachDBFilename = value; }
        }
        public string extendedproperties
        {
            get { return P_extendedproperties; }
            set { P_extendedproperties = value; }
        }
        public string InitialFileName
        {
            get { return P_InitialFileName; }
            set { P_InitialFileName = value; }
        }
        public Int32  ConnectTimeout
        {
            get { return P_ConnectTimeout; }
            set { P_ConnectTimeout = value; }
        }
        public Int32 ConnectionTimeout
        {
            get { return P_ConnectionTimeout; }
            set { P_ConnectionTimeout = value; }
        }
        public string CurrentLanguage
        {
            get { return P_CurrentLanguage; }
            set { P_CurrentLanguage = value; }
        }
        /// <summary>
        /// Setting this property directly stores the raw text only; DataSourceServer is recomputed
        /// only when the value arrives through Parse.
        /// </summary>
        public string DataSource
        {
            get { return P_DataSource; }
            set { P_DataSource = value; }
        }
        public string Server
        {
            get { return P_Server; }
            set { P_Server = value; }
        }
        public string Address
        {
            get { return P_Address; }
            set { P_Address = value; }
        }
        public string Addr
        {
            get { return P_Addr; }
            set { P_Addr = value; }
        }
        public string NetworkAddress
        {
            get { return P_NetworkAddress; }
            set { P_NetworkAddress = value; }
        }


        public EncryptArgument Encrypt
        {
            get { return P_Encrypt; }
            set { P_Encrypt = value; }
        }
        public string InitialCatalog
        {
            get { return P_InitialCatalog; }
            set { P_InitialCatalog = value; }
        }
        public string Database
        {
            get { return  P_Database; }
            set {  P_Database = value; }
        }
        public IntegratedSecurityArgument IntegratedSecurity
        {
            get { return P_IntegratedSecurity; }
            set { P_IntegratedSecurity = value; }
        }
        public IntegratedSecurityArgument Trusted_Connection
        {
            get { return P_Trusted_Connection; }
            set { P_Trusted_Connection = value; }
        }
        public string NetworkLibrary
        {
            get { return P_NetworkLibrary; }
            set { P_NetworkLibrary = value; }
        }
        public string Net 
        {
            get { return P_Net; }
            set { P_Net = value; }
        }

        /// <summary>
        /// Zero means unset here, so ToString omits Packet Size for 0 but writes any other value,
        /// negatives included.
        /// </summary>
        public long PacketSize
        {
            get { return P_PacketSize; }
            set { P_PacketSize = value; }
        }

        public string Password
        {
            get { return P_Password; }
            set { P_Password = value; }
        }
        public string Pwd 
        {
            get { return P_Pwd; }
            set { P_Pwd = value; }
        }
        public PersistSecurityInfoArgument PersistSecurityInfo
        {
            get { return P_PersistSecurityInfo; }
            set { P_PersistSecurityInfo = value; }
        }
        public string UserID
        {
            get { return P_UserID; }
            set { P_UserID = value; }
        }
        public string Uid 
        {
            get { return P_Uid; }
            set { P_Uid = value; }
        }
        public string WorkstationID
        {
            get { return P_WorkstationID; }
            set { P_WorkstationID = value; }
        }
        public Int32 ConnectionLifetime
        {
            get { return P_ConnectionLifetime; }
            set { P_ConnectionLifetime = value; }
        }
        public ConnectionResetArgument ConnectionReset
        {
            get { return  P_ConnectionReset; }
            set { P_ConnectionReset = value; }
        }
        public EnlistArgument Enlist
        {
            get { return P_Enlist ; }
            set { P_Enlist  = value; }
        }
        public Int32 MaxPoolSize
        {
            get { return P_MaxPoolSize ; }
            set { P_MaxPoolSize  = value; }
        }
        public Int32 MinPoolSize
        {
            get { return P_MinPoolSize; }
            set { P_MinPoolSize = value; }
        }
        public PoolingArgument Pooling
        {
            get { return P_Pooling; }
            set { P_Pooling = value; }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Declare assigns the same defaults as the field initializers, so a new instance returns
        /// an empty string from ToString.
        /// </summary>
        public ConnectionInfo()
        {
            Declare();
        }


        /// <summary>
        /// Only suppresses finalization; no field is cleared, so the instance stays usable and
        /// Dispose can be called any number of times.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; it
        /// changes no values.
        /// </summary>
        ~ConnectionInfo()
        {
            Dispose();
        }

        /// <summary>
        /// Builds the string piece by piece in a fixed keyword order, each piece ending in ';', so
        /// any nonempty result ends with ';'. For example, DataSource "db01", InitialCatalog
        /// "Sales" and IntegratedSecurity True give "Data Source=db01;Initial
        /// Catalog=Sales;Integrated Security=true;". Values are appended exactly as stored, without
        /// quoting. Key order and synonyms are normalised, so the output of Parse followed by
        /// ToString may differ from the input text.
        /// </summary>
        public override string  ToString()
        {
            try
            {
                StringBuilder ReturnValue=new StringBuilder ();
                string StrTemp = string.Empty;
                //Application Name
                string L_AttachDBFilename = string.Empty;
                string L_extendedproperties = string.Empty;
                string L_InitialFileName = string.Empty;
                string L_ApplicationName;
                string L_ConnectTimeout;
                string L_ConnectionTimeout;
                string L_DataSource;
                string L_Server;
                string L_Address;
                string L_Addr;
                string L_NetworkAddress;
                string L_Encrypt = string.Empty;
                string L_InitialCatalog;
                string L_Database;
                string L_IntegratedSecurity=string.Empty;
                string L_Trusted_Connection=string.Empty;
                string L_NetworkLibrary;
                string L_Net;
                string L_PacketSize;
                string L_Password;
                string L_Pwd;
                string L_PersistSecurityInfo=string.Empty;
                string L_UserID;
                string L_Uid;
                string L_WorkstationID;
                string L_ConnectionLifetime;
                string L_ConnectionReset=string.Empty;
                string L_Enlist=string.Empty;
                string L_MaxPoolSize;
                string L_MinPoolSize;
                string L_Pooling=string.Empty;
                string L_CurrentLanguage;
                // Application Name has no synonym, so it is appended as soon as it is computed;
                // IsNullOrEmpty also treats a null set through the property as unset.
                L_ApplicationName = (string.IsNullOrEmpty(ApplicationName) ? "" : "Application Name=" + ApplicationName + ";");
                ReturnValue.Append(L_ApplicationName);
                //AttachDBFilename 
                L_AttachDBFilename = (string.IsNullOrEmpty(AttachDBFilename) ? "" : "AttachDBFilename=" + AttachDBFilename + ";");
                L_extendedproperties = (string.IsNullOrEmpty(extendedproperties) ? "" : "extended properties=" + extendedproperties + ";");
                L_InitialFileName = (string.IsNullOrEmpty(InitialFileName) ? "" : "Initial File Name=" + InitialFileName + ";");
                if (L_AttachDBFilename != "")
                {
                    ReturnValue.Append(L_AttachDBFilename);
                }
                else
                {
                    if (L_extendedproperties != "")
                    {
                        ReturnValue.Append(L_extendedproperties);
                    }
                    else
                    {
                        if (L_InitialFileName != "")
                        {
                            ReturnValue.Append(L_InitialFileName);
                        }
                    }
                }
                //ConnectTimeout
                L_ConnectTimeout = (ConnectTimeout == 0 ? "" : "Connect Timeout=" + ConnectTimeout.ToString () + ";");
                L_ConnectionTimeout = (ConnectionTimeout == 0 ? "" : "Connection Timeout=" + ConnectionTimeout.ToString () + ";");
                if (L_ConnectTimeout != "")
                {
                    ReturnValue.Append(L_ConnectTimeout);
                }
                else
                {
                    if (L_ConnectionTimeout != "")
                    {
                        ReturnValue.Append(L_ConnectionTimeout);
                    }
                }
                //CurrentLanguage
                L_CurrentLanguage = (string.IsNullOrEmpty(CurrentLanguage) ? "" : "Current Language=" + CurrentLanguage + ";");
                ReturnValue.Append(L_CurrentLanguage);
                //Datasource
                L_DataSource = (string.IsNullOrEmpty(DataSource) ? "" : "Data Source=" + DataSource + ";");
                L_Server = (string.IsNullOrEmpty(Server) ? "" : "Server=" + Server + ";");
                L_Address = (string.IsNullOrEmpty(Address) ? "" : "Address=" + Address + ";");
                L_Addr = (string.IsNullOrEmpty(Addr) ? "" : "Addr=" + Addr + ";");
                L_NetworkAddress = (string.IsNullOrEmpty(NetworkAddress) ? "" : "Network Address=" + NetworkAddress + ";");

                if (L_DataSource != "")
                {
                    ReturnValue.Append(L_DataSource );
                }
                else
                {
                    if (L_Server != "")
                    {
                        ReturnValue.Append(L_Server );
                    }
                    else
                    {
                        if (L_Address != "")
                        {
                            ReturnValue.Append(L_Address );
                        }
                        else
                        {
                            if (L_Addr != "")
                            {
                                ReturnValue.Append(L_Addr );
                            }
                            else
                            {
                                if (L_NetworkAddress != "")
                                {
                                    ReturnValue.Append(L_NetworkAddress);
                                }
                            }
                        }
                    }
                }

                //Encrypt
                L_Encrypt = string.Empty;
                if (Encrypt ==  EncryptArgument.None)
                {
                    L_Encrypt = string.Empty;
                }
                else
                {
                    switch  (Encrypt)
                    {
                        case EncryptArgument.True:
                            L_Encrypt = "Encrypt=true;";
                            break;
                        case   EncryptArgument.False:
                            L_Encrypt = "Encrypt=false;";
                            break;
                        case   EncryptArgument.Yes:
                            L_Encrypt = "Encrypt=yes;";
                            break;
                        case EncryptArgument.No:
                            L_Encrypt = "Encrypt=no;";
                            break;
                        default:
                            L_Encrypt = "";
                            break;
                    }
                }
                ReturnValue.Append(L_Encrypt );
                //Initial Catalog
                L_InitialCatalog = (string.IsNullOrEmpty(InitialCatalog) ? "" : "Initial Catalog=" + InitialCatalog  + ";");
                L_Database = (string.IsNullOrEmpty(this.Database) ? "" : "Database=" + this.Database + ";");
                if (L_InitialCatalog != "")
                {
                    ReturnValue.Append(L_InitialCatalog );
                }
                else
                {
                    if (L_Database !="")
                    {
                        ReturnValue.Append(L_Database );
                    }
                }


                // Translates the enum back to lowercase text; None gives no text, so the
                // Trusted_Connection fallback below can apply.
                L_IntegratedSecurity = string.Empty;
                if  (IntegratedSecurity == IntegratedSecurityArgument.None)
                {
                    L_IntegratedSecurity = string.Empty;
                }
                else
                {
                    switch  (IntegratedSecurity)
                    {
                        case IntegratedSecurityArgument.True:
                            L_IntegratedSecurity = "Integrated Security=true;";
                            break;
                        case IntegratedSecurityArgument.False:
                            L_IntegratedSecurity = "Integrated Security=false;";
                            break;
                        case IntegratedSecurityArgument.Yes:
                            L_IntegratedSecurity = "Integrated Security=yes;";
                            break;
                        case IntegratedSecurityArgument.No:
                            L_IntegratedSecurity = "Integrated Security=no;";
                            break;
                        case IntegratedSecurityArgument.SSPI :
                            L_IntegratedSecurity = "Integrated Security=sspi;";
                            break;
                        default:
                            L_IntegratedSecurity = "";
                            break;
                    }
                }

            
                // The Trusted_Connection text is computed even when Integrated Security is set,
                // but it is appended only in the fallback below.
                L_Trusted_Connection = string.Empty;
                if  (Trusted_Connection == IntegratedSecurityArgument.None)
                {
                    L_Trusted_Connection = string.Empty;
                }
                else
                {
                    switch  (Trusted_Connection)
                    {
                        case IntegratedSecurityArgument.True:
                            L_Trusted_Connection = "Trusted_Connection=true;";
                            break;
                        case IntegratedSecurityArgument.False:
                            L_Trusted_Connection = "Trusted_Connection=false;";
                            break;
                        case IntegratedSecurityArgument.Yes:
                            L_Trusted_Connection = "Trusted_Connection=yes;";
                            break;
                        case IntegratedSecurityArgument.No:
                            L_Trusted_Connection = "Trusted_Connection=no;";
                            break;
                        case IntegratedSecurityArgument.SSPI :
                            L_Trusted_Connection = "Trusted_Connection=sspi;";
                            break;
                        default:
                            L_Trusted_Connection = "";
                            break;
                    }
                }

                // Integrated Security takes precedence. With IntegratedSecurity SSPI and
                // Trusted_Connection Yes, the output holds only "Integrated Security=sspi;".
                if (L_IntegratedSecurity != "")
                {
                    ReturnValue.Append(L_IntegratedSecurity );
                }
                else
                {
                    if (L_Trusted_Connection != "")
                    {
                        ReturnValue.Append(L_Trusted_Connection );
                    }
                }
                // Network Library wins over Net when both are set.
                L_NetworkLibrary = (string.IsNullOrEmpty(NetworkLibrary) ? "" : "Network Library=" + NetworkLibrary + ";");
                L_Net = (string.IsNullOrEmpty(Net) ? "" : "Net=" + Net + ";");
                if (L_NetworkLibrary != "")
                {
                    ReturnValue.Append(L_NetworkLibrary );
                }
                else
                {
                    if (L_Net != "")
                    {
                        ReturnValue.Append(L_Net );
                    }
                }

                // Packet Size has no synonym; it is omitted only when it is exactly 0.
                L_PacketSize = (PacketSize == 0 ? "" : "Packet Size=" + PacketSize.ToString () + ";");
                ReturnValue.Append(L_PacketSize );


                // Password wins over Pwd. The value is appended as stored, so whatever Parse read
                // for the key appears again in the output.
                L_Password = (string.IsNullOrEmpty(Password) ? "" : "Password=" + Password + ";");
                L_Pwd = (string.IsNullOrEmpty(Pwd) ? "" : "Pwd=" + Pwd + ";");
                if (L_Password != "")
                {
                    ReturnValue.Append(L_Password);
                }
                else
                {
                    if (L_Pwd != "")
                    {
                        ReturnValue.Append(L_Pwd);
                    }
                }

                // Persist Security Info has no synonym and is appended directly after its enum is
                // translated.
                L_PersistSecurityInfo = string.Empty;
                if (PersistSecurityInfo == PersistSecurityInfoArgument.None)
                {
                    L_PersistSecurityInfo = string.Empty;
                }
                else
                {
                    switch (PersistSecurityInfo)
                    {
                        case PersistSecurityInfoArgument.True:
                            L_PersistSecurityInfo = "Persist Security Info=true;";
                            break;
                        case  PersistSecurityInfoArgument.False:
                            L_PersistSecurityInfo = "Persist Security Info=false;";
                            break;
                        case   PersistSecurityInfoArgument.Yes:
                            L_PersistSecurityInfo = "Persist Security Info=yes;";
                            break;
                        case PersistSecurityInfoArgument.No:
                            L_PersistSecurityInfo = "Persist Security Info=no;";
                            break;
                        default:
                            L_PersistSecurityInfo = "";
                            break;
                    }

                }

                ReturnValue.Append(L_PersistSecurityInfo );

                // User ID wins over Uid when both are set.
                L_UserID = (string.IsNullOrEmpty(UserID) ? "" : "User ID=" + UserID + ";");
                L_Uid = (string.IsNullOrEmpty(Uid) ? "" : "Uid=" + Uid + ";");
                if (L_UserID != "")
                {
                    ReturnValue.Append(L_UserID);
                }
                else
                {
                    if (L_Uid != "")
                    {
                        ReturnValue.Append(L_Uid);
                    }
                }


                // Workstation ID and Connection Lifetime have no synonyms; each is appended unless
                // it is at its unset value.
                L_WorkstationID = (string.IsNullOrEmpty(WorkstationID) ? "" : "Workstation ID=" + WorkstationID + ";");
                ReturnValue.Append(L_WorkstationID );


                L_ConnectionLifetime = (ConnectionLifetime == 0 ? "" : "Connection Lifetime=" + ConnectionLifetime.ToString() + ";");
                ReturnValue.Append(L_ConnectionLifetime );


                // Connection Reset, Enlist and Pooling follow the same enum-to-text pattern, each
                // appended on its own with no fallback keyword.
                L_ConnectionReset = string.Empty;
                if (ConnectionReset == ConnectionResetArgument.None)
                {
                    L_ConnectionReset = string.Empty;
                }
                else
                {
                    switch (ConnectionReset)
                    {
                        case ConnectionResetArgument.True :
                            L_ConnectionReset = "Connection Reset=true;";
                            break;
                        case ConnectionResetArgument.False:
                            L_ConnectionReset = "Connection Reset=false;";
                            break;
                        case ConnectionResetArgument.Yes :
                            L_ConnectionReset = "Connection Reset=yes;";
                            break;
                        case ConnectionResetArgument.No:
                            L_ConnectionReset = "Connection Reset=no;";
                            break;
                        default:
                            L_ConnectionReset = "";
                            break;
                    }
                }
                ReturnValue.Append(L_ConnectionReset );
                L_Enlist = string.Empty;
                if (Enlist == EnlistArgument.None)
                {
                    L_Enlist = string.Empty;
                }
                else
                {
                    switch (Enlist)
                    {
                        case EnlistArgument.True:
                            L_Enlist = "Enlist=true;";
                            break;
                        case EnlistArgument.False:
                            L_Enlist = "Enlist=false;";
                            break;
                        case    EnlistArgument.Yes   :
                            L_Enlist = "Enlist=yes;";
                            break;
                        case EnlistArgument.No:
                            L_Enlist = "Enlist=no;";
                            break;
                        default:
                            L_Enlist = "";
                            break;
                    }
                }               
                ReturnValue.Append(L_Enlist );

                // Max Pool Size and Min Pool Size are written independently, with no comparison
                // between them, so the pair is passed through as stored.
                L_MaxPoolSize = (MaxPoolSize == 0 ? "" : "Max Pool Size=" + MaxPoolSize.ToString() + ";");
                ReturnValue.Append(L_MaxPoolSize );
                L_MinPoolSize = (MinPoolSize == 0 ? "" : "Min Pool Size=" + MinPoolSize.ToString() + ";");
                ReturnValue.Append(L_MinPoolSize );
 
                L_Pooling = string.Empty;
                if (this.Pooling == PoolingArgument.None)
                {
                    L_Pooling = string.Empty;
                }
                else
                {
                    switch (Pooling)
                    {
                        case PoolingArgument.True :
                            L_Pooling = "Pooling=true;";
                            break;
                        case PoolingArgument.False :
                            L_Pooling = "Pooling=false;";
                            break;
                        case PoolingArgument.Yes :
                            L_Pooling = "Pooling=yes;";
                            break;
                        case PoolingArgument.No :
                            L_Pooling = "Pooling=no;";
                            break;
                        default:
                            L_Pooling = "";
                            break;
                    }
                }
               


                ReturnValue.Append(L_Pooling );
                // Keywords with unset values have contributed empty pieces, so an instance with
                // nothing set returns "".
                return  ReturnValue.ToString ();
            }
            catch
            {
                // Any exception during formatting yields an empty string, which looks the same to
                // a caller as an instance with nothing set.
                return string.Empty;
            }

            
        }

        #endregion
        #region Private methods
        private void ParseDataSource()
        {
            DataSourceServer = "";
            // The position test is "> 0", not ">= 0", so a separator at index 0 is not treated as
            // one: "\inst" skips both branches and ends up in the whole-text fallback below.
            if (DataSource.IndexOf('\\') > 0)
            {
                DataSourceServer = DataSource.Substring(0, DataSource.IndexOf('\\'));
            }
            // This check runs only when the backslash check did not match. So
            // "db01\SQL,1433" gives the host "db01", and "db01,1433" gives "db01".
            else if (DataSource.IndexOf(',') > 0)
            {
                DataSourceServer = DataSource.Substring(0, DataSource.IndexOf(','));

            }
            // Compares the whole lowercased text, so "(local)" in any case maps to the loopback
            // address. "(local)\inst" does not match here and keeps "(local)" from the backslash
            // branch.
            if (DataSource.ToLower() == "(local)")
            {
                DataSourceServer = "127.0.0.1";
            }
            // DataSourceServer is cleared before these checks, so no value from an earlier
            // Data Source entry, or from the setter, carries over. When the new data source has no
            // '\' or ',' and is not "(local)", a plain "srv" gives "srv".
            if (DataSourceServer.Length==0)
            {
                DataSourceServer = DataSource;
            }
        }
        #endregion

        /// <summary>
        /// Applies each "key=value" entry of src to the matching property and leaves every other
        /// property as it was, so it merges into the current state. A null or empty src changes
        /// nothing, and a later entry for the same key overwrites an earlier one.
        /// </summary>
        public void Parse(string src)
        {
            try
            {
                if (src != null)
                {
                    if (!string.IsNullOrEmpty(src))
                    {
                        // Protects doubled equals signs from the '=' split: "Password=a==b"
                        // becomes "Password=a#Equal#b", splits into two parts, and the marker is
                        // turned back so the value is "a==b". Both equals signs are kept in the
                        // stored value.
                        src = src.Replace("==", "#Equal#");
                        // Splitting on ';' yields empty entries for a trailing or doubled ';'.
                        // Each such entry splits into a single part and is skipped by the length
                        // check below.
                        string[] PairStr = src.Split(';'), TsPair;
                        foreach (string Pair in PairStr)
                        {
                            TsPair = Pair.Split('=');
                            // Exactly two parts are required. "Password=a=b" splits into three
                            // parts, and an entry without any '=' gives one part, so either entry
                            // is ignored as a whole.
                            if (TsPair.Length == 2)
                            {
                                TsPair[0] = TsPair[0].Replace("#Equal#", "==");
                                TsPair[1] = TsPair[1].Replace("#Equal#", "==");
                                // An entry with an empty key or value is skipped, so "Server="
                                // leaves a previously parsed Server in place instead of clearing
                                // it.
                                if ((TsPair[0].Length > 0) && (TsPair[1].Length > 0))
                                {
                                    // Keys are upper-cased and trimmed before matching, so " data
                                    // source" and "DATA SOURCE" both match. Inner spaces must
                                    // match exactly, so "DataSource" falls through to default.
                                    // Values of string keys are stored untrimmed.
                                    switch (TsPair[0].ToUpper().Trim())
                                    {
                                        case ("APPLICATION NAME"):
                                            ApplicationName = TsPair[1];
                                            break;
                                        case ("ATTACHDBFILENAME"):
                                            AttachDBFilename = TsPair[1];
                                            break;
                                        case ("EXTENDED PROPERTIES"):
                                            extendedproperties = TsPair[1];
                                            break;
                                        case ("INITIAL FILE NAME"):
                                            InitialFileName = TsPair[1];
                                            break;
                                        case ("CONNECT TIMEOUT"):
                                            // int.Parse throws FormatException for text such as
                                            // "abc" and OverflowException beyond the Int32 range.
                                            // The exception leaves Parse, and entries applied
                                            // before it stay applied.
                                            ConnectTimeout = int.Parse(TsPair[1]);
                                            break;
                                        case ("CONNECTION TIMEOUT"):
                                            ConnectionTimeout = int.Parse(TsPair[1]);
                                            break;
                                        case ("CURRENT LANGUAGE"):
                                            CurrentLanguage = TsPair[1];
                                            break;
                                        case ("DATA SOURCE"):
                                            // DataSource must be set before ParseDataSource runs,
                                            // because that method reads the property to derive the
                                            // host.
                                            DataSource = TsPair[1];
                                            ParseDataSource();
                                            break;
                                        case ("SERVER"):
                                            Server = TsPair[1];
                                            break;
                                        case ("ADDRESS"):
                                            Address = TsPair[1];
                                            break;
                                        case ("ADDR"):
                                            Addr = TsPair[1];
                                            break;
                                        case ("NETWORK ADDRESS"):
                                            NetworkAddress = TsPair[1];
                                            break;
                                        case ("ENCRYPT"):
                                            // Enum values are upper-cased and trimmed before
                                            // matching, so " Yes " sets Yes. Unrecognised text
                                            // such as "strict" sets None, which overwrites an
                                            // earlier setting and makes ToString omit the keyword.
                                            switch (TsPair[1].ToUpper().Trim())
                                            {
                                                case ("TRUE"):
                                                    Encrypt = EncryptArgument.True;
                                                    break;
                                                case ("FALSE"):
                                                    Encrypt = EncryptArgument.False;
                                                    break;
                                                case ("YES"):
                                                    Encrypt = EncryptArgument.Yes;
                                                    break;
                                                case ("NO"):
                                                    Encrypt = EncryptArgument.No;
                                                    break;
                                                default:
                                                    Encrypt = EncryptArgument.None;
                                                    break;
                                            }
                                            break;
                                        case ("INITIAL CATALOG"):
                                            InitialCatalog = TsPair[1];
                                            break;
                                        case ("DATABASE"):
                                            Database  = TsPair[1];
                                            break;
                                        case ("INTEGRATED SECURITY"):
                                            switch (TsPair[1].ToUpper().Trim())
                                            {
                                                case ("TRUE"):
                                                    IntegratedSecurity = IntegratedSecurityArgument.True;
                                                    break;
                                                case ("FALSE"):
                                                    IntegratedSecurity = IntegratedSecurityArgument.False;
                                                    break;
                                                case ("YES"):
                                                    IntegratedSecurity = IntegratedSecurityArgument.Yes;
                                                    break;
                                                case ("NO"):
                                                    IntegratedSecurity = IntegratedSecurityArgument.No;
                                                    break;
                                                // SSPI is accepted only for the two security keys;
                                                // the other enum keys send "sspi" to their default
                                                // branch and become None.
                                                case ("SSPI"):
                                                    IntegratedSecurity = IntegratedSecurityArgument.SSPI;
                                                    break;
                                                default:
                                                    IntegratedSecurity = IntegratedSecurityArgument.None;
                                                    break;
                                            }
                                            break;
                                        case ("TRUSTED_CONNECTION"):
                                            switch (TsPair[1].ToUpper().Trim())
                                            {
                                                case ("TRUE"):
                                                    Trusted_Connection = IntegratedSecurityArgument.True;
                                                    break;
                                                case ("FALSE"):
                                                    Trusted_Connection = IntegratedSecurityArgument.False;
                                                    break;
                                                case ("YES"):
                                                    Trusted_Connection = IntegratedSecurityArgument.Yes;
                                                    break;
                                                case ("NO"):
                                                    Trusted_Connection = IntegratedSecurityArgument.No;
                                                    break;
                                                case ("SSPI"):
                                                    Trusted_Connection = IntegratedSecurityArgument.SSPI;
                                                    break;
                                                default:
                                                    Trusted_Connection = IntegratedSecurityArgument.None;
                                                    break;
                                            }
                                            break;
                                        case ("NETWORK LIBRARY"):
                                            NetworkLibrary = TsPair[1];
                                            break;
                                        case ("NET"):
                                            Net = TsPair[1];
                                            break;
                                        case ("PACKET SIZE"):
                                            // long.Parse accepts values beyond the Int32 range
                                            // here, unlike the int.Parse keys, and throws the same
                                            // exceptions for non-numeric text.
                                            PacketSize = long.Parse(TsPair[1]);
                                            break;
                                        case ("PASSWORD"):
                                            Password = TsPair[1];
                                            break;
                                        case ("PWD"):
                                            Pwd = TsPair[1];
                                            break;
                                        case ("PERSIST SECURITY INFO"):
                                            switch (TsPair[1].ToUpper().Trim())
                                            {
                                                case ("TRUE"):
                                                    PersistSecurityInfo = PersistSecurityInfoArgument.True;
                                                    break;
                                                case ("FALSE"):
                                                    PersistSecurityInfo = PersistSecurityInfoArgument.False;
                                                    break;
                                                case ("YES"):
                                                    PersistSecurityInfo = PersistSecurityInfoArgument.Yes;
                                                    break;
                                                case ("NO"):
                                                    PersistSecurityInfo = PersistSecurityInfoArgument.No;
                                                    break;
                                                default:
                                                    PersistSecurityInfo = PersistSecurityInfoArgument.None;
                                                    break;
                                            }
                                            break;
                                        case ("USER ID"):
                                            UserID = TsPair[1];
                                            break;
                                        case ("UID"):
                                            Uid = TsPair[1];
                                            break;
                                        case ("WORKSTATION ID"):
                                            WorkstationID = TsPair[1];
                                            break;
                                        case ("CONNECTION LIFETIME"):
                                            ConnectionLifetime = int.Parse(TsPair[1]);
                                            break;
                                        case ("CONNECTION RESET"):
                                            switch (TsPair[1].ToUpper().Trim())
                                            {
                                                case ("TRUE"):
                                                    ConnectionReset = ConnectionResetArgument.True;
                                                    break;
                                                case ("FALSE"):
                                                    ConnectionReset = ConnectionResetArgument.False;
                                                    break;
                                                case ("YES"):
                                                    ConnectionReset = ConnectionResetArgument.Yes;
                                                    break;
                                                case ("NO"):
                                                    ConnectionReset = ConnectionResetArgument.No;
                                                    break;
                                                default:
                                                    ConnectionReset = ConnectionResetArgument.None;
                                                    break;
                                            }
                                            break;
                                        case ("ENLIST"):
                                            switch (TsPair[1].ToUpper().Trim())
                                            {
                                                case ("TRUE"):
                                                    Enlist = EnlistArgument.True;
                                                    break;
                                                case ("FALSE"):
                                                    Enlist = EnlistArgument.False;
                                                    break;
                                                case ("YES"):
                                                    Enlist = EnlistArgument.Yes;
                                                    break;
                                                case ("NO"):
                                                    Enlist = EnlistArgument.No;
                                                    break;
                                                default:
                                                    Enlist = EnlistArgument.None;
                                                    break;
                                            }
                                            break;
                                        case ("MAX POOL SIZE"):
                                            MaxPoolSize = int.Parse(TsPair[1]);
                                            break;
                                        case ("MIN POOL SIZE"):
                                            MinPoolSize = int.Parse(TsPair[1]);
                                            break;
                                        case ("POOLING"):
                                            switch (TsPair[1].ToUpper().Trim())
                                            {
                                                case ("TRUE"):
                                                    Pooling = PoolingArgument.True;
                                                    break;
                                                case ("FALSE"):
                                                    Pooling = PoolingArgument.False;
                                                    break;
                                                case ("YES"):
                                                    Pooling = PoolingArgument.Yes;
                                                    break;
                                                case ("NO"):
                                                    Pooling = PoolingArgument.No;
                                                    break;
                                                default:
                                                    Pooling = PoolingArgument.None;
                                                    break;
                                            }
                                            break;
                                        // Unknown keys are dropped without error, so a key absent
                                        // from this switch, such as "MultipleActiveResultSets",
                                        // never reaches ToString's output.
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Rethrows the caught exception with its original stack trace, so callers see the
                // FormatException or OverflowException from the failing entry directly.
                throw;
            }
        }
        /// <summary>
        /// Resets every backing field, including DataSourceServer, to its unset value; in the code
        /// shown only the constructor calls it. A new keyword needs a field reset here, a case in
        /// Parse and a piece in ToString to survive a parse-and-format round trip.
        /// </summary>
        private void Declare()
        {
            P_ApplicationName = "";
            P_AttachDBFilename = "";
            P_extendedproperties = "";
            P_InitialFileName = "";
            P_ConnectTimeout = 0;
            P_ConnectionTimeout = 0;
            P_CurrentLanguage = "";
            P_DataSource = "";
            P_DataSourceServer="";
            P_Server = "";
            P_Address = "";
            P_Addr = "";
            P_NetworkAddress = "";
            P_Encrypt = EncryptArgument.None;
            P_InitialCatalog = "";
            P_Database = "";
            P_IntegratedSecurity = IntegratedSecurityArgument.None;
            P_Trusted_Connection = IntegratedSecurityArgument.None;
            P_NetworkLibrary = "";
            P_Net = "";
            P_PacketSize = 0;
            P_Password = "";
            P_Pwd = "";
            P_PersistSecurityInfo = PersistSecurityInfoArgument.None;
            P_UserID = "";
            P_Uid = "";
            P_WorkstationID = "";
            P_ConnectionLifetime = 0;
            P_ConnectionReset = ConnectionResetArgument.None;
            P_Enlist = EnlistArgument.None;
            P_MaxPoolSize = 0;
            P_MinPoolSize = 0;
            P_Pooling = PoolingArgument.None;
        }


    }
}
