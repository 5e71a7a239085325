/*
 * Gives callers an IDbDictionary from MSSQLDictionary.Instance(); DbColumnList reads its
 * DateTimeFormat for date defaults.
 */
using RENDALOR.Database.Comparator.Interfaces;
using RENDALOR.Database.Comparator.Engines.MSSQL;

namespace RENDALOR.Database.Comparator.Core
{
  public class DbDictionaryFactory
  {
    public static IDbDictionary Dictionary()
    {
      return MSSQLDictionary.Instance();
    }
  }
}
