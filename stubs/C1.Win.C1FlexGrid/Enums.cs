// Stand-in for the enumerations of ComponentOne's C1FlexGrid, with the members the project uses
// (and a default member where a property needs one).
using System;

namespace C1.Win.C1FlexGrid
{
	public enum AllowSortingEnum { None, Free, SingleColumn }
	public enum AllowMergingEnum { None, Spill, Custom }
	public enum AllowResizingEnum { None, Columns }
	public enum AllowDraggingEnum { None }
	public enum SelectionModeEnum { Cell, CellRange, Row, RowRange, ListBox }
	[Flags] public enum ClearFlags { Content = 1, Style = 2, All = Content | Style }
	[Flags] public enum SortFlags { None = 0, Ascending = 1, Descending = 2, IgnoreCase = 4 }
	public enum AggregateEnum { None, Clear }
	public enum TextAlignEnum { LeftTop, CenterCenter, RightCenter }
	public enum ImageAlignEnum { LeftCenter, CenterCenter, RightTop }
	[Flags] public enum DrawCellFlags { Background = 1, Border = 2, Content = 4 }
	[Flags] public enum PrintGridFlags { None = 0, ShowPreviewDialog = 1, ShowPageSetupDialog = 2, FitToPageWidth = 4, ScaleToFit = 8 }
	[Flags] public enum ScrollFlags { None = 0, AlwaysVisible = 1, DelayedScroll = 2 }
	/// <summary>What Enter or Tab does: None leaves the key to the form, MoveNone keeps the cursor.</summary>
	public enum KeyActionEnum { None, MoveAcross, MoveNone }
	public enum FocusRectEnum { Light, None }
	public enum DrawModeEnum { Normal, OwnerDraw }
	[Flags] public enum EditFlags { None = 0, CycleOnDoubleClick = 1 }
	[Flags] public enum TreeStyleFlags { None = 0, Symbols = 1 }
	public enum SubtotalPositionEnum { BelowData, AboveData }
	public enum AutoSearchEnum { None, FromTop }
	public enum BorderDirEnum { Both, Horizontal }
	public enum CheckEnum { None, Checked, Unchecked }
	public enum ShowButtonsEnum { Always, WithFocus }
	public enum CellStyleEnum { Normal, Fixed, Highlight, Subtotal0 }
}
