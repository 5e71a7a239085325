namespace Workforce.LorlaTor.Core.Penalties
{
    /// <summary>
    /// The classification of a penalty type (PenaltyType.Classification, stored as its number).
    /// The code names no member: it tests the numbers 3 and 9 (the wage adjustments the roster
    /// editor offers) and 4 (020's weekly overtime loading plug-in) in SQL.
    /// </summary>
    public enum PenaltyClassification
    {
    }
}
