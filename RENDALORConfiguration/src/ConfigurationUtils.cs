/*
 * Copies an object by calling its public Clone method through reflection, and reports each
 * failure, including a type that is not ICloneable, as CloneNotSupportedException.
 */
using System.Reflection;
using System;
namespace RENDALOR.Configuration
{
    /// <summary>
    /// configuration utils;
    /// </summary>
    public static class ConfigurationUtils
    {
        /// <summary>
        /// clone the source object;
        /// </summary>
        public static Object Clone(Object obj)
        {
            if (obj is ICloneable)
            {
                try
                {
                    // GetMethod sees only public members, so the runtime type's public Clone runs;
                    // its exceptions arrive wrapped in TargetInvocationException before being
                    // wrapped here.
                    MethodInfo method = obj.GetType().GetMethod("Clone");
                    return method.Invoke(obj,null);
                }
                catch (Exception e)
                {
                    throw new CloneNotSupportedException("Clone not supported", e);
                }
            }
            else
            {
                throw new CloneNotSupportedException(obj.GetType().Name + " does not implement Cloneable");
            }

        }
    }

    
}
