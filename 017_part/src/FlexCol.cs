/*
 * Describes one grid column: its caption, bound field, FlexCell cell type, width and display
 * flags. ExtendDataTable.IndexOf finds a column by Field.
 */
using FlexCell;

public class FlexCol
{
	public FlexCol()
	{
		
	}

		private short width;

		public short Width
		{
			get
			{
				// A checkbox column is 20 units wide per caption character, and any stored width
				// is ignored. For example, "Done" gives 80, and an empty or null name gives 20.
				if (this.cellType == CellTypeEnum.CheckBox)
				{
					return (short)((string.IsNullOrEmpty(this.name) ? 1 : this.name.Length) * 20);
				}
				// A width of zero means none was set, so 100 is used.
				if (this.width != 0)
				{
					return this.width;
				}
				return 100;
			}
			set
			{
				this.width = value;
			}
		}

		private bool autoWidth = true;

		public bool AutoWidth
		{
			get
			{
				return this.autoWidth;
			}
			set
			{
				this.autoWidth = value;
			}
		}

		private bool widthBol = true;

		public bool WidthBol
		{
			get
			{
				return this.widthBol;
			}
			set
			{
				this.widthBol = value;
			}
		}

		private string name;

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		private string field;

		public string Field
		{
			get
			{
				// A missing field comes back as an empty string, so field comparisons never get
				// null.
				if (this.field != null)
				{
					return this.field;
				}
				return "";
			}
			set
			{
				this.field = value;
			}
		}

		private CellTypeEnum cellType;

		public CellTypeEnum CellType
		{
			get
			{
				return this.cellType;
			}
			set
			{
				this.cellType = value;
			}
		}

		private bool _Lock;

		public bool Lock
		{
			get
			{
				return this._Lock;
			}
			set
			{
				this._Lock = value;
			}
		}

		private int _Length = 2;

		public int Length
		{
			get
			{
				return this._Length;
			}
			set
			{
				this._Length = value;
			}
		}

		private bool _Visiable = true;

		public bool Visiable
		{
			get
			{
				return this._Visiable;
			}
			set
			{
				this._Visiable = value;
			}
		}

		private KeyType _Keytype;

		public KeyType Keytype
		{
			get
			{
				return this._Keytype;
			}
			set
			{
				this._Keytype = value;
			}
		}
}
