/*
 * Enumerates the three kinds of change: Add, Remove and Update.
 */
namespace RENDALOR.Database.Comparator.Core {
public enum DbModification {
Add,
Remove,
Update
}
}
