using System;

namespace RENDALOR.Security
{
	/// <summary>
	/// A user's access key as stored in SecUserGroup.AccessKey: a bit set where bit n is bit
	/// n % 8 of byte n / 8. A missing key is an empty one of 128 bytes.
	/// </summary>
	public class UserToken
	{
		public UserToken(byte[] accessKey)
		{
			AccessKey = accessKey ?? new byte[128];
		}

		/// <summary>The user the key belongs to.</summary>
		public Guid Id { get; set; }

		public byte[] AccessKey { get; private set; }
	}
}
