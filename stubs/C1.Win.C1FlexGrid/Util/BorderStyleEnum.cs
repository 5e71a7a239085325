// Stand-in for ComponentOne's C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.
namespace C1.Win.C1FlexGrid.Util.BaseControls
{
	public enum BorderStyleEnum { None, FixedSingle }
}
