// Stand-in for ComponentOne C1FlexGrid's CellStyle and CellStyleCollection: named styles whose
// unset properties fall back to the grid's Normal style.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace C1.Win.C1FlexGrid
{
	public class CellStyle
	{
		readonly CellStyleCollection owner;
		internal CellStyle BaseStyle;
		internal Color? back, fore;
		internal Font font;
		internal ImageAlignEnum? imageAlign;
		internal string comboList;

		internal CellStyle(CellStyleCollection owner, string name, CellStyle baseStyle)
		{
			this.owner = owner;
			Name = name;
			BaseStyle = baseStyle;
			Border = new CellBorder(this);
		}

		public string Name { get; private set; }
		public CellBorder Border { get; private set; }

		public Color BackColor { get { return back ?? (BaseStyle != null ? BaseStyle.BackColor : SystemColors.Window); } set { back = value; Changed(); } }
		public Color ForeColor { get { return fore ?? (BaseStyle != null ? BaseStyle.ForeColor : SystemColors.WindowText); } set { fore = value; Changed(); } }
		public Font Font { get { return font ?? (BaseStyle != null ? BaseStyle.Font : owner.Grid.Font); } set { font = value; Changed(); } }
		public ImageAlignEnum ImageAlign { get { return imageAlign ?? (BaseStyle != null ? BaseStyle.ImageAlign : ImageAlignEnum.LeftCenter); } set { imageAlign = value; Changed(); } }
		public string ComboList { get { return comboList ?? (BaseStyle != null ? BaseStyle.ComboList : null); } set { comboList = value; Changed(); } }

		internal void Changed()
		{
			owner.Grid.Changed();
		}

		internal CellStyle CopyTo(CellStyle s)
		{
			s.back = back; s.fore = fore; s.font = font; s.imageAlign = imageAlign; s.comboList = comboList;
			s.Border.direction = Border.direction;
			return s;
		}
	}

	public class CellBorder
	{
		readonly CellStyle style;
		internal BorderDirEnum? direction;

		internal CellBorder(CellStyle style) { this.style = style; }

		public BorderDirEnum Direction
		{
			get { return direction ?? (style.BaseStyle != null ? style.BaseStyle.Border.Direction : BorderDirEnum.Both); }
			set { direction = value; style.Changed(); }
		}
	}

	public class CellStyleCollection
	{
		readonly List<CellStyle> styles = new List<CellStyle>();
		readonly int builtIn;

		internal CellStyleCollection(C1FlexGrid grid)
		{
			Grid = grid;
			CellStyle normal = new CellStyle(this, "Normal", null);
			styles.Add(normal);
			styles.Add(new CellStyle(this, "Fixed", normal) { back = SystemColors.Control, fore = SystemColors.ControlText });
			styles.Add(new CellStyle(this, "Highlight", normal) { back = SystemColors.Highlight, fore = SystemColors.HighlightText });
			styles.Add(new CellStyle(this, "Subtotal0", normal) { back = SystemColors.ControlDark, fore = SystemColors.ControlLightLight });
			builtIn = styles.Count;
		}

		internal C1FlexGrid Grid { get; private set; }
		internal CellStyle Normal { get { return styles[0]; } }
		internal CellStyle Fixed { get { return styles[1]; } }
		internal CellStyle Highlight { get { return styles[2]; } }

		public CellStyle this[string name] { get { return styles.FirstOrDefault(s => s.Name == name); } }
		/// <summary>
		/// Only Normal, Fixed, Highlight and Subtotal0 are built here. A CellStyleEnum member
		/// naming any other style, such as Alternate or Focus, therefore gives null in this stub,
		/// whereas C1FlexGrid keeps a built-in style for every member.
		/// </summary>
		public CellStyle this[CellStyleEnum style] { get { return this[style.ToString()]; } }

		/// <summary>Adds a style based on Normal, or returns the one of that name.</summary>
		public CellStyle Add(string name)
		{
			CellStyle s = this[name];
			if (s == null)
				styles.Add(s = new CellStyle(this, name, Normal));
			return s;
		}

		/// <summary>Removes the styles added by the program.</summary>
		public void Clear()
		{
			styles.RemoveRange(builtIn, styles.Count - builtIn);
		}

		// An unnamed style, as CellRange.StyleNew and Row.StyleNew give.
		internal CellStyle NewStyle(CellStyle from)
		{
			CellStyle s = new CellStyle(this, null, Normal);
			return from != null ? from.CopyTo(s) : s;
		}
	}
}
