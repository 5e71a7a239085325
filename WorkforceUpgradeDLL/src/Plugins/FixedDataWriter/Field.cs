/*
 * A named string value within a record; FixedData sets IsKey when the name matches a lookup key.
 */
namespace WorkforceUpgrade.DLL.Plugins.FixedDataWriter
{
    public class Field
    {
        public Field() : this(string.Empty, string.Empty)
        {
        }

        public Field(string name, string value)
        {
            Name = name;
            Value = value;
        }
        public bool IsKey { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        
    }
}
