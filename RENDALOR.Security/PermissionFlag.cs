namespace RENDALOR.Security
{
	/// <summary>
	/// The kind of right a permission entry grants. The grid's columns name Add and Execute where
	/// the Workforce dictionary names Create and Select; each pair is one value, so those rights
	/// show in the grid's Add and Execute columns.
	/// </summary>
	public enum PermissionFlag
	{
		Add = 1,
		Create = Add,
		Edit = 2,
		View = 3,
		Delete = 4,
		Execute = 5,
		Select = Execute
	}
}
