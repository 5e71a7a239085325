using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;

namespace RENDALOR.Database.Comparator.Plugins {
    /// <summary>
    /// Base class for plugins. It holds the name, type, options, mappings and run conditions, and
    /// Init resets all of these to fresh, empty collections.
    /// </summary>
    public abstract class SkeletonDbPlugin {

        string m_name = string.Empty;
        PluginType m_type = PluginType.Table;

        public SkeletonDbPlugin( string name, PluginType type )
        {
            // The constructor calls the virtual Init, so an override of Init runs before any
            // constructor of the derived class has run.
            Init(name, type);
            Alias = string.Empty;
        }


        /// <summary>
        /// The plugin name
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// An alias to allow operations to be defined on the plugin 
        /// definition itself.
        /// </summary>
        public string Alias { get; set; }

        /// <summary>
        /// Should we run in test mode?
        /// </summary>
        public bool TestMode { get; set; }

        /// <summary>
        /// The plugin type
        /// </summary>
        public PluginType PluginType
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public Dictionary<string, string> Options { get; private set; }
        public Dictionary<string, string> Mappings { get; private set; }

        /// <summary>
        /// A list of plugin conditions that decide whether the plugin 
        /// is to be executed or not
        /// </summary>
        public Collection<Condition> Conditions { get; private set; }

        /// <summary>
        /// An enumberation that describes the point at which this plugin
        /// will be run, before or after a comparison.
        /// </summary>
        public ExecutionPoint ExecutionPoint { get; set; }

        /// <summary>
        /// An important value for a plugin
        /// </summary>
        public string ConnectionString { get; private set; }

        /// <summary>
        /// An option to keep the plugin from being re-run or 
        /// re-run every time it's a candidate for execution
        /// </summary>
        public bool IsExecutionRecorded { get; set; }

        /// <summary>
        /// Calling Init again throws away all options, conditions and mappings, and resets
        /// ExecutionPoint to Before and IsExecutionRecorded to true.
        /// </summary>
        public virtual void Init(string name, PluginType type)
        {
            Name = name;
            PluginType = type;
            Options = new Dictionary<string, string>();
            Conditions = new Collection<Condition>();
            Mappings = new Dictionary<string, string>();

            ExecutionPoint = ExecutionPoint.Before;
            IsExecutionRecorded = true;
        }

        public virtual void Init()
        {
            Init(Name, this.PluginType);
        }

        public virtual void Setup(string connectionString)
        {
            // An empty string is rejected with the same exception as null.
            if (string.IsNullOrEmpty(connectionString)) throw new ArgumentNullException("connectionString");
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Takes the connection string of the installer's open target connection.
        /// </summary>
        public virtual void Setup(SqlConnection connection)
        {
            Setup(connection.ConnectionString);
        }

        /// <summary>
        /// True when the install runs for a sync client.
        /// </summary>
        public bool SynchronisationMode { get; set; }

        public virtual void Clear() 
        {
        }

        #region DbPlugin methods

        /// <summary>
        /// Called  to execute the plugin-in.
        /// </summary>
        public abstract string Execute(object sender);



        #endregion
    }
}
