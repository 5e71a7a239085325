namespace RENDALOR.Database.Comparator.Core {
/// <summary>
/// Action taken on referenced rows when a key is deleted or updated.
/// </summary>
public enum DbConstraintRule {
NoAction,
Cascade,
SetNull,
SetDefault,
// Name 020's schema uses for NO ACTION.
None = NoAction
}
}
