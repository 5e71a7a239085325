/*
 * Declares a callback that takes a DbIndex and returns a string.
 */
namespace RENDALOR.Database.Comparator.Core {
public delegate string IndexChangeEvent(object sender, DbIndex index);
}
