using System.IO;
using System.IO.Compression;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Plugins;

namespace WorkforceUpgrade.DLL.Plugins
{
    /// <summary>
    /// Unpacks the 'update' resource (a zip of plugins.xml, ExternalFiles.xml and the SQL object
    /// scripts, built from the project's update folder) into a data directory and hands that
    /// directory to the installer as the "DataDir" install property.
    /// </summary>
    public class ResourceExtraction : SkeletonDbPlugin
    {
        public ResourceExtraction() : base("ResourceExtraction", PluginType.Database)
        {
        }

        public override string Execute(object sender)
        {
            string dataDir = Path.Combine(Path.GetTempPath(), "WorkforceUpgrade", "update") + Path.DirectorySeparatorChar;
            using (ZipArchive zip = new ZipArchive(new MemoryStream(Properties.Resources.update)))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string file = Path.Combine(dataDir, entry.FullName.Replace('\\', '/'));
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    if (entry.Name.Length > 0)
                        entry.ExtractToFile(file, true);
                }
            }
            GlobalInstallProperties.Instance().SetProperty("DataDir", new InstallProperty(dataDir));
            return string.Empty;
        }
    }
}
