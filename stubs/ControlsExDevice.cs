// Stand-in for the Basic4ppc ControlsExDevice library (not available here):
// the date-time picker and the input box, handing on to Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlsExDevice
{
	public class DateTimePicker
	{
		System.Windows.Forms.DateTimePicker picker = new System.Windows.Forms.DateTimePicker();

		public DateTimePicker(Form form, int left, int top, int width)
		{
			picker.SetBounds(left, top, width, picker.Height);
			form.Controls.Add(picker);
		}

		/// <summary>The moment in ticks</summary>
		public long Value { get { return picker.Value.Ticks; } set { picker.Value = new DateTime(value); } }

		/// <summary>The DateTimePickerFormat number (8: Custom)</summary>
		public int Format { set { picker.Format = (DateTimePickerFormat)value; } }

		public string CustomFormat { set { picker.CustomFormat = value; } }
	}

	public class InputBox
	{
		/// <summary>Asks for a text: the text, or "" on Cancel</summary>
		public string Show(string prompt, string title, string defaultText, int x, int y)
		{
			using (Form form = new Form()) {
				Label label = new Label();
				TextBox text = new TextBox();
				Button ok = new Button();
				Button cancel = new Button();
				form.Text = title;
				form.ClientSize = new Size(220, 110);
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = x < 0 || y < 0 ? FormStartPosition.CenterScreen : FormStartPosition.Manual;
				form.Location = new Point(x, y);
				label.Text = prompt;
				label.SetBounds(5, 5, 210, 35);
				text.Text = defaultText;
				text.SetBounds(5, 45, 210, 20);
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(35, 75, 70, 25);
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(115, 75, 70, 25);
				form.Controls.AddRange(new Control[] { label, text, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				return form.ShowDialog() == DialogResult.OK ? text.Text : "";
			}
		}
	}
}
