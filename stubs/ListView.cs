// Stand-in for the Basic4ppc ListView library (not available here):
// a details list view on a form, handing on to Windows Forms.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ListView
{
	public class Listview : System.Windows.Forms.ListView
	{
		Color[] rowColors = { Color.White, Color.White };

		public Listview(object form, int left, int top, int width, int height)
		{
			View = View.Details;
			HideSelection = false;
			MultiSelect = false;
			SetBounds(left, top, width, height);
			((Control)form).Controls.Add(this);
			BringToFront();
		}

		/// <summary>Alignment 0 is left, 1 right</summary>
		public void AddColumn(string text, int width, int alignment, bool sortable)
		{
			Columns.Add(text, width, alignment == 1 ? HorizontalAlignment.Right : HorizontalAlignment.Left);
		}

		public void AddRow(string[] cells)
		{
			ListViewItem item = new ListViewItem((string[])cells.Clone());
			item.BackColor = rowColors[Items.Count % 2];
			Items.Add(item);
		}

		/// <summary>The alternating colours of the rows</summary>
		public void SetRowColor(Color first, Color second)
		{
			rowColors = new Color[] { first, second };
			foreach (ListViewItem item in Items)
				item.BackColor = rowColors[item.Index % 2];
		}

		public void SelectRow(int row)
		{
			if (row < 0 || row >= Items.Count)
				return;
			Items[row].Selected = true;
			Items[row].Focused = true;
			EnsureVisible(row);
		}

		/// <summary>The selected row, -1 when none</summary>
		public int SelectedRow { get { return SelectedIndices.Count == 0 ? -1 : SelectedIndices[0]; } }

		/// <summary>The cell of the column named column (in any case) in row</summary>
		public string Cellget(string column, int row)
		{
			foreach (ColumnHeader header in Columns)
				if (string.Compare(header.Text, column, true) == 0)
					return Items[row].SubItems[header.Index].Text;
			throw new ArgumentException("No column " + column);
		}

		public void SaveCSV(string file, char separator, bool header)
		{
			using (StreamWriter writer = new StreamWriter(file)) {
				if (header) {
					string[] names = new string[Columns.Count];
					for (int i = 0; i < names.Length; i++)
						names[i] = Columns[i].Text;
					writer.WriteLine(string.Join(separator.ToString(), names));
				}
				foreach (ListViewItem item in Items) {
					string[] cells = new string[item.SubItems.Count];
					for (int i = 0; i < cells.Length; i++)
						cells[i] = item.SubItems[i].Text;
					writer.WriteLine(string.Join(separator.ToString(), cells));
				}
			}
		}
	}
}
