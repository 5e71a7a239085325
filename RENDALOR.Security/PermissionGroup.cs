using System.Collections.Generic;

namespace RENDALOR.Security
{
	/// <summary>
	/// A named set of permission items. AllSecurityBit grants every right of every item in it.
	/// </summary>
	public class PermissionGroup
	{
		readonly List<PermissionItem> permissions = new List<PermissionItem>();

		public PermissionGroup(string description, int allSecurityBit)
		{
			Description = description;
			AllSecurityBit = allSecurityBit;
		}

		public string Description { get; private set; }

		public int AllSecurityBit { get; private set; }

		public IEnumerable<PermissionItem> Permissions
		{
			get { return permissions; }
		}

		public void AddPermision(PermissionItem item)
		{
			permissions.Add(item);
		}
	}
}
