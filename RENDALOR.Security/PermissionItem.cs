using System.Collections.Generic;

namespace RENDALOR.Security
{
	/// <summary>
	/// A screen or function with its rights. AllSecurityBit grants every entry at once; 0 means
	/// the item has no such bit.
	/// </summary>
	public class PermissionItem
	{
		public PermissionItem(string description, int allSecurityBit, PermissionItemEntry[] entries)
		{
			Description = description;
			AllSecurityBit = allSecurityBit;
			Entries = entries;
		}

		public string Description { get; private set; }

		public int AllSecurityBit { get; private set; }

		public IEnumerable<PermissionItemEntry> Entries { get; private set; }
	}
}
