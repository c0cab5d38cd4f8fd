// Stand-in for the Basic4ppc runtime's Dbasic.EnhancedControls (not available here):
// the forms, controls, timers and menus that the compiled program builds its windows with,
// written from how the program calls them and handing on to Windows Forms.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	/// <summary>A control of the runtime that hooks its events to Subs itself</summary>
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}

	/// <summary>Runs the program's Subs for the controls' events</summary>
	public class CEnhancedObject
	{
		b4p b;
		/// <summary>The library objects and their names</summary>
		public Hashtable htShemotAzamim = new Hashtable();

		public CEnhancedObject(b4p b) { this.b = b; }

		/// <summary>Runs the Sub sub with args where the program has one</summary>
		public static void Run(b4p b, string sub, params object[] args)
		{
			Delegate d = b.htSubs[sub] as Delegate;
			if (d == null || b.quitFlag)
				return;
			b.sender = sub;
			d.DynamicInvoke(args);
		}

		/// <summary>Runs name + "_" + eventName for each raise of the control's event</summary>
		public static void Hook(b4p b, object control, string name, string eventName)
		{
			if (b.htSubs.Contains(name + "_" + eventName.ToLower()))
				AddEvent(b, control, eventName, name + "_" + eventName.ToLower());
		}

		static void AddEvent(b4p b, object control, string eventName, string subName)
		{
			System.Reflection.EventInfo info = control.GetType().GetEvent(eventName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
			info.AddEventHandler(control, new EventHandler(delegate { Run(b, subName); }));
		}

		public object GetControlStringOrRef(string module, string name)
		{
			return b.htControls[("__" + module + "_" + name).ToLower()];
		}

		/// <summary>The click of a library object (the tray icon) runs its name + "_click"</summary>
		public void MetapelEruim(object sender, EventArgs e)
		{
			Run(b, htShemotAzamim[sender] + "_click");
		}

		public void AddRunTimeEvent(object control, string name, string eventName, string subName)
		{
			AddEvent(b, control, eventName, subName);
		}
	}

	/// <summary>A form with a drawing layer shown as its background</summary>
	public class CEnhancedForm : Form
	{
		b4p b;
		public string name;
		public bool cancelClose;
		public Bitmap bitmap = new Bitmap(240, 320);
		public Graphics graphics;

		public CEnhancedForm(b4p b)
		{
			this.b = b;
			graphics = Graphics.FromImage(bitmap);
			ClientSize = new Size(240, 270);
			BackgroundImage = bitmap;
			BackgroundImageLayout = ImageLayout.None;
		}

		/// <summary>The menu bar's height is known once the window exists: the 240 x 270 area lies below it</summary>
		protected override void OnLoad(EventArgs e)
		{
			ClientSize = new Size(240, 270);
			base.OnLoad(e);
		}

		public void AddEvents()
		{
			KeyPreview = true;
			MouseDown += delegate(object s, MouseEventArgs e) { CEnhancedObject.Run(b, name + "_mousedown", e.X.ToString(b4p.cul), e.Y.ToString(b4p.cul)); };
			KeyPress += delegate(object s, KeyPressEventArgs e) { CEnhancedObject.Run(b, name + "_keypress", e.KeyChar.ToString()); };
			FormClosing += delegate(object s, FormClosingEventArgs e) {
				CEnhancedObject.Run(b, name + "_close");
				if (b.quitFlag)
					return;
				e.Cancel = cancelClose || this != b.mainForm;
				if (!cancelClose && e.Cancel)
					Hide();
				cancelClose = false;
			};
			FormClosed += delegate {
				if (this == b.mainForm) {
					b.CloseProgram();
					Application.ExitThread();
				}
			};
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if ((keyData >= Keys.Left && keyData <= Keys.Down) || keyData == Keys.Enter) {
				if (b.htSubs.Contains(name + "_keypress")) {
					CEnhancedObject.Run(b, name + "_keypress", ((int)keyData).ToString(b4p.cul));
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public void show()
		{
			Show();
			BringToFront();
			Activate();
			b.shownForm = this;
			if (b.mainForm == null)
				b.mainForm = this;
		}

		public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill)
		{
			Rectangle r = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
			if (fill)
				g.FillRectangle(new SolidBrush(color), r);
			else if (box)
				g.DrawRectangle(new Pen(color), r);
			else
				g.DrawLine(new Pen(color), x1, y1, x2, y2);
			Invalidate();
		}

		public void circle(Graphics g, int x, int y, int radius, Color color, bool fill)
		{
			if (fill)
				g.FillEllipse(new SolidBrush(color), x - radius, y - radius, 2 * radius, 2 * radius);
			else
				g.DrawEllipse(new Pen(color), x - radius, y - radius, 2 * radius, 2 * radius);
			Invalidate();
		}

		public void drawString(Graphics g, string text, float size, int x1, int y1, int x2, int y2, Color color)
		{
			g.DrawString(text, new Font(Font.FontFamily, size), new SolidBrush(color), RectangleF.FromLTRB(x1, y1, x2, y2));
			Invalidate();
		}

		public void drawImage(Graphics g, Image image, int x1, int y1, int x2, int y2)
		{
			g.DrawImage(image, Rectangle.FromLTRB(x1, y1, x2, y2));
			Invalidate();
		}
	}

	public class CEnhancedLabel : Label
	{
		public string name;
		public CEnhancedLabel(b4p b) { }
	}

	public class CEnhancedTextBox : TextBox
	{
		b4p b;
		public string name;
		public CEnhancedTextBox(b4p b) { this.b = b; }
		public bool multiline { get { return Multiline; } set { Multiline = value; if (value) ScrollBars = ScrollBars.Vertical; } }
		public void AddEvents() { CEnhancedObject.Hook(b, this, name, "Click"); }
	}

	public class CEnhancedButton : Button
	{
		b4p b;
		public string name;
		public CEnhancedButton(b4p b) { this.b = b; }
		public void AddEvents() { CEnhancedObject.Hook(b, this, name, "Click"); }
	}

	/// <summary>A picture with its text over it</summary>
	public class CEnhancedImageButton : Control
	{
		b4p b;
		public string name;
		public string imageMode;
		public bool Transparent;
		Bitmap myBitmap;

		public CEnhancedImageButton(b4p b) { this.b = b; }

		public Bitmap MyBitmap { get { return myBitmap; } set { myBitmap = value; Invalidate(); } }

		public void AddEvents() { CEnhancedObject.Hook(b, this, name, "Click"); }

		protected override void OnPaint(PaintEventArgs e)
		{
			if (myBitmap != null) {
				ImageAttributes attributes = new ImageAttributes();
				if (Transparent)
					attributes.SetColorKey(b.transColor, b.transColor);
				Rectangle target = imageMode == "cStretchImage" ? ClientRectangle : new Rectangle(0, 0, myBitmap.Width, myBitmap.Height);
				e.Graphics.DrawImage(myBitmap, target, 0, 0, myBitmap.Width, myBitmap.Height, GraphicsUnit.Pixel, attributes);
			}
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}

		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
	}

	public class CEnhancedImage : PictureBox
	{
		b4p b;
		public string name;
		public CEnhancedImage(b4p b) { this.b = b; }
		public Image MyBitmap { get { return Image; } set { Image = value; } }
		public string MyImageMode { set { SizeMode = value == "cCenterImage" ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.StretchImage; } }
		public void AddEvents() { CEnhancedObject.Hook(b, this, name, "Click"); }
	}

	public class CEnhancedPanel : Panel
	{
		b4p b;
		public string name;
		public CEnhancedPanel(b4p b) { this.b = b; }
		public void AddEvents() { CEnhancedObject.Hook(b, this, name, "Click"); }
	}

	public class CEnhancedCheckBox : CheckBox
	{
		b4p b;
		public string name;
		public CEnhancedCheckBox(b4p b) { this.b = b; }
		public void AddEvents() { CEnhancedObject.Hook(b, this, name, "Click"); }
	}

	public class CEnhancedCombo : ComboBox
	{
		b4p b;
		public string name;
		public CEnhancedCombo(b4p b) { this.b = b; DropDownStyle = ComboBoxStyle.DropDownList; }
		public void AddEvents()
		{
			SelectedIndexChanged += delegate { CEnhancedObject.Run(b, name + "_selectionchanged", SelectedIndex.ToString(b4p.cul), SelectedIndex < 0 ? "" : Items[SelectedIndex].ToString()); };
		}
	}

	public class CEnhancedNumUpDown : NumericUpDown
	{
		b4p b;
		public string name;
		public CEnhancedNumUpDown(b4p b) { this.b = b; }
		public void AddEvents() { CEnhancedObject.Hook(b, this, name, "ValueChanged"); }
	}

	public class CEnhancedTimer : Timer
	{
		b4p b;
		public string name;
		public CEnhancedTimer(b4p b) { this.b = b; }
		public void AddEvents() { CEnhancedObject.Hook(b, this, name, "Tick"); }
	}

	public class CEnhancedMenu : MenuItem
	{
		b4p b;
		public string name;
		public CEnhancedMenu(b4p b) { this.b = b; }
		public void AddEvents() { CEnhancedObject.Hook(b, this, name, "Click"); }

		/// <summary>Puts the menu on that form's main menu, or under that menu</summary>
		public void AddToObject(string parent)
		{
			object owner = b.htControls[parent];
			if (owner is Form) {
				Form form = (Form)owner;
				if (form.Menu == null)
					form.Menu = new MainMenu();
				form.Menu.MenuItems.Add(this);
			} else
				((MenuItem)owner).MenuItems.Add(this);
		}
	}

	/// <summary>A table that loads CSV files</summary>
	public class CEnhancedTable : DataGrid
	{
		b4p b;
		public string name;
		System.Data.DataTable table = new System.Data.DataTable();

		public CEnhancedTable(b4p b, string name) { this.b = b; this.name = name; ReadOnly = true; }

		public Color propColor { get { return BackgroundColor; } set { BackgroundColor = value; } }

		public void AddEvents() { CEnhancedObject.Hook(b, this, name, "Click"); }

		/// <summary>Loads file (relative to the program folder) split at separator</summary>
		public void LoadCSV(string file, char separator, bool columnHeaders, bool createColumns)
		{
			string[] lines = System.IO.File.ReadAllLines(System.IO.Path.Combine(b.b4pdir, file));
			if (createColumns) {
				table = new System.Data.DataTable(name);
				string[] first = lines.Length > 0 ? lines[0].Split(separator) : new string[0];
				DataGridTableStyle style = new DataGridTableStyle();
				style.MappingName = name;
				for (int i = 0; i < first.Length; i++) {
					string column = columnHeaders ? first[i] : "Col" + (i + 1);
					table.Columns.Add(column);
					DataGridTextBoxColumn columnStyle = new DataGridTextBoxColumn();
					columnStyle.MappingName = column;
					columnStyle.HeaderText = column;
					style.GridColumnStyles.Add(columnStyle);
				}
				TableStyles.Clear();
				TableStyles.Add(style);
			}
			for (int i = columnHeaders ? 1 : 0; i < lines.Length; i++)
				table.Rows.Add(lines[i].Split(separator));
			DataSource = table;
		}

		public object GetCell(string column, int row, bool asString)
		{
			return table.Rows[row][column].ToString();
		}
	}
}
