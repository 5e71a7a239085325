using System.Collections.Generic;
using System.Linq;

namespace RENDALOR.Security
{
	/// <summary>
	/// Answers and changes a user's rights. A right is held when its own bit is set, or the "all"
	/// bit of its item or of its group; the "all" bits come from the permission dictionary.
	/// </summary>
	public class SecurityManager
	{
		// For each entry bit, the item and group "all" bits that also grant it.
		readonly Dictionary<int, List<int>> grantedBy = new Dictionary<int, List<int>>();

		public SecurityManager(IPermissionDictionary dictionary)
		{
			foreach (PermissionGroup group in dictionary.Groups)
			{
				foreach (PermissionItem item in group.Permissions)
				{
					foreach (PermissionItemEntry entry in item.Entries)
						AddGrant(entry.SecurityBit, item.AllSecurityBit, group.AllSecurityBit);
					AddGrant(item.AllSecurityBit, group.AllSecurityBit);
				}
			}
		}

		public UserToken UserToken { get; private set; }

		public void SetUserToken(UserToken token)
		{
			UserToken = token;
		}

		public bool HasAccessTo(int bit)
		{
			if (IsSet(bit))
				return true;
			List<int> parents;
			return grantedBy.TryGetValue(bit, out parents) && parents.Any(IsSet);
		}

		public bool HasAccessToAny(int[] bits)
		{
			return bits.Any(HasAccessTo);
		}

		/// <summary>Sets or clears the bit in the token's key itself.</summary>
		public void SetAccess(int bit, bool state)
		{
			byte mask = (byte)(1 << (bit % 8));
			if (state)
				UserToken.AccessKey[bit / 8] |= mask;
			else
				UserToken.AccessKey[bit / 8] &= (byte)~mask;
		}

		bool IsSet(int bit)
		{
			byte[] key = UserToken.AccessKey;
			return bit / 8 < key.Length && (key[bit / 8] & (1 << (bit % 8))) != 0;
		}

		void AddGrant(int bit, params int[] parents)
		{
			if (bit == 0)
				return;
			List<int> list;
			if (!grantedBy.TryGetValue(bit, out list))
				grantedBy[bit] = list = new List<int>();
			list.AddRange(parents.Where(p => p != 0 && p != bit));
		}
	}
}
