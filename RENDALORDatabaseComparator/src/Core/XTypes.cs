namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// SQL Server system type ids (syscolumns.xtype) of the large-object types, as MSSQLDictionary holds them.
    /// </summary>
    public static class XTypes
    {
        public const int xtype_image = 34;
        public const int xtype_text = 35;
        public const int xtype_ntext = 99;
    }
}
