using System.IO;
using System.Text;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// Reads a UDL file as DatabaseInstaller writes it: an [oledb] header, comment lines starting
    /// with ';', then one OLE DB init string whose keywords ConnectionInfo parses (Provider is dropped).
    /// </summary>
    public static class UDLReader
    {
        public static ConnectionInfo LoadUDL(string fileName)
        {
            ConnectionInfo info = new ConnectionInfo();
            foreach (string line in File.ReadAllLines(fileName, Encoding.Unicode))
            {
                if (line.Length > 0 && !line.StartsWith(";") && !line.StartsWith("["))
                    info.Parse(line);
            }
            return info;
        }
    }
}
