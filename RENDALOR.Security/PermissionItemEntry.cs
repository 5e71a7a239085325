namespace RENDALOR.Security
{
	/// <summary>
	/// One right of a permission item: its kind and the bit of the access key that grants it.
	/// </summary>
	public class PermissionItemEntry
	{
		public PermissionItemEntry(PermissionFlag flag, int securityBit)
		{
			Flag = flag;
			SecurityBit = securityBit;
		}

		public PermissionFlag Flag { get; private set; }

		public int SecurityBit { get; private set; }
	}
}
