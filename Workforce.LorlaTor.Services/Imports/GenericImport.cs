namespace Workforce.LorlaTor.Services.Imports
{
    /// <summary>What an import reads (the data import screen's record type).</summary>
    public enum GenericImportRecordType
    {
        None = 0,
        Employee = 1
    }

    /// <summary>Where an import reads from: a CSV file, an XML file or another database (connection string and SQL).</summary>
    public enum GenericImportTypeCode
    {
        None = 0,
        CSV = 1,
        XML = 2,
        Database = 3
    }
}
