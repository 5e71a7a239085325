using System.Collections.Generic;

namespace RENDALOR.Security
{
	/// <summary>
	/// Base of an application's permission table; the derived class adds its groups in order.
	/// </summary>
	public abstract class AbstractPermissionDictionary : IPermissionDictionary
	{
		readonly List<PermissionGroup> groups = new List<PermissionGroup>();

		public IEnumerable<PermissionGroup> Groups
		{
			get { return groups; }
		}

		protected void AddGroup(PermissionGroup group)
		{
			groups.Add(group);
		}
	}
}
