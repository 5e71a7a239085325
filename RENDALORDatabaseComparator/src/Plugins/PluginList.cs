/*
 * A plugin list whose Plugins method returns those matching both type and execution point. The
 * filter runs lazily when enumerated, so plugins added later are included.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENDALOR.Database.Comparator.Plugins
{
    public class PluginList : List<SkeletonDbPlugin>
    {
        public IEnumerable<SkeletonDbPlugin> Plugins(PluginType type, 
            ExecutionPoint executionPoint)
        {
            return this.Where(plugin => plugin.PluginType == type &&
                plugin.ExecutionPoint == executionPoint);
        }
    }
}
