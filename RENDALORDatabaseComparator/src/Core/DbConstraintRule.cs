namespace RENDALOR.Database.Comparator.Core {
/// <summary>
/// Action taken on referenced rows when a key is deleted or updated.
/// </summary>
public enum DbConstraintRule {
NoAction,
Cascade,
SetNull,
SetDefault,
// Name WorkforceUpgradeDLL's schema uses for NO ACTION.
None = NoAction
}
}
