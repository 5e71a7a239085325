/*
 * Declares a void callback handed the sender and a SkeletonDbPlugin instance.
 */
using RENDALOR.Database.Comparator.Plugins;

namespace RENDALOR.Database.Comparator.Core {
public delegate void ExecutePlugin(object sender, SkeletonDbPlugin plugin);
}
