/*
 * Describes a table index (name, table, clustering, uniqueness, fill factor, columns) and lets
 * callers raise handlers around adding it.
 */
using System;

namespace RENDALOR.Database.Comparator.Core
{
  public class DbIndex : ICloneable
  {
    public event IndexChangeEvent OnBeforeAddIndex;
    public event IndexChangeEvent OnAfterAddIndex;

    #region Constructor
    public DbIndex()
    {
      Columns = new DbColumnList();
      TableName = string.Empty;
    }
    #endregion

    #region Properties
    public int FillFactor { get; set; }
    public string TableName { get; set; }
    public bool IsClustered { get; set; }
    public bool IsUnique { get; set; }
    public string IndexName { get; set; }
    public DbColumnList Columns { get; set; }
    #endregion

    public object Clone()
    {
      // MemberwiseClone copies references, so the clone shares this index's Columns list.
      return ((DbIndex)this.MemberwiseClone());
    }

    public string FireBeforeAddIndexEvent(object sender)
    {
      // Returns null when no handler is subscribed; with several handlers, only the last one's
      // string comes back.
      if (OnBeforeAddIndex != null)
        return OnBeforeAddIndex(sender, this);
      else
        return null;
    }

    public string FireAfterAddIndexEvent(object sender)
    {     
      if (OnAfterAddIndex != null)
        return OnAfterAddIndex(sender, this);
      else
        return null;
    }
  }
}
