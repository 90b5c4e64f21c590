namespace EvvoVo {
	/// <summary>This class file contains db variables and settings that remember the differnt window size, and position of all controls within ElreRen. The last size and position are restored whenever the program runs. The fields store the name of the all the controls within ElreRen.  These include labels, views, grids and command buttons.  Also saved are the positions/splitters and column widths.
	/// <para>This data file stores the user states and widths for ElreRen.</para> </summary>
	public partial class TabFormPositions : PerkDb.Perk {
		/// <summary>
		/// Member order gives each field's column number, cast to int by callers; inserting or
		/// reordering members shifts every stored field.
		/// </summary>
		internal enum EField {
			ControlName = 0,
			FieldIndex,
			Top,
			Left,
			Bottom,
			Height,
			Width,
			X,
			Y,
			SplitterDistance,
			State,
			ColWidth
		};

		/// <summary>The table keeps no user variables.</summary>
		internal enum EVars { none }

		public TabFormPositions() {
			Initialize(this, typeof(EVars), typeof(EField), DbFormat.Names_Use);
        }
    }
}
