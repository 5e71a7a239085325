/*
 * Name and type text of one SQL parameter, both empty by default; the reader fills them from
 * element attributes.
 */
namespace WorkforceUpgrade.DLL.Plugins.FixedDataWriter
{
    public class Parameter
    {
        public Parameter() : this(string.Empty,string.Empty)
        {
        }

        public Parameter(string name, string type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; set; }
        public string Type { get; set; }
        
    }
}
