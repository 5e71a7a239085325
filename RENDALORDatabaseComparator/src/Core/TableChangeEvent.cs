/*
 * Declares a callback that receives a DbTable and returns a string.
 */
namespace RENDALOR.Database.Comparator.Core {
public delegate string TableChangeEvent(object sender, DbTable table);
}
