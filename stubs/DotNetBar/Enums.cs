// Stand-in for the DevComponents DotNetBar control library (not available): the enums, event args and delegate Lanviro uses.
using System;

namespace DevComponents.DotNetBar
{
	[Flags]
	public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
	public enum eBorderType { None, SingleLine, Etched }
	public enum eCloseMouseResponse { NoAction, Hide }
	public enum eColorSchemePart { None, BarBackground, BarBackground2, BarDockedBorder, ItemPressedBackground, ItemPressedBackground2, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
	public enum eDockSide { None, Left, Right, Top, Bottom, Document }
	public enum eDockingDocumentCloseMode { Default, NeverClose }
	public enum eDotNetBarStyle { OfficeXP, Office2000, Office2003, VS2005, Office2007 }
	public enum eItemAlignment { Near, Far }
	public enum eOrientation { Horizontal, Vertical }
	public enum eSliderLabelPosition { Left, Right, Top, Bottom }
	public enum eTabDragMode { Default, ControlInside }
	public enum eTabDragOutsideControlOptions { None, DragWithAllMouseButtons }
	public enum eTabLayoutType { FixedWithNavigationBox, DockContainer }
	public enum eTabStripAlignment { Top, Bottom, Left, Right }

	public class TabStripTabChangedEventArgs : EventArgs
	{
		public readonly TabItem OldTab, NewTab;
		public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab) { OldTab = oldTab; NewTab = newTab; }
	}

	// Holder of the tab-change delegate type, as the callers name it.
	public class TabStrip
	{
		public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
	}
}
