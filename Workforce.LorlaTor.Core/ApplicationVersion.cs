using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A row of the AppVersion table: the version the database was brought to.
    /// </summary>
    public class ApplicationVersion
    {
        public Version DatabaseVersion { get; set; }
    }
}
