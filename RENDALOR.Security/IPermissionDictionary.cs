using System.Collections.Generic;

namespace RENDALOR.Security
{
	/// <summary>
	/// The full table of rights of an application, in display order.
	/// </summary>
	public interface IPermissionDictionary
	{
		IEnumerable<PermissionGroup> Groups { get; }
	}
}
