using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Mokusei.Tests
{
	/// <summary>The program started the way Main starts it, on a thread of its own, and driven as a user drives it</summary>
	public sealed class Program : IDisposable
	{
		/// <summary>
		/// mokusei.ini and the saved csv files live beside the program's assembly.
		/// </summary>
		public static readonly string Folder = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
		public static readonly string Ini = Path.Combine(Folder, "mokusei.ini");
		public static readonly System.Globalization.CultureInfo Inv = System.Globalization.CultureInfo.InvariantCulture;
		public static double N(string s) { return double.Parse(s, Inv); }
		public b4p App;
		Thread thread;

		public const string Keep = "keep";

		/// <summary>Starts the program; ini is written as mokusei.ini first, removed when null, left as it is when Keep</summary>
		public static Program Start(string ini = "0,10,0,0,0,50,0,0,0,0,0,0,0,,\r\n")
		{
			if (ini == null)
				File.Delete(Ini);
			else if (ini != Keep)
				File.WriteAllText(Ini, ini);
			Program p = new Program();
			// The b4p constructor runs the program and its message loop on this thread. Windows
			// Forms needs STA, and a background thread cannot keep the test process alive.
			p.thread = new Thread(() => new b4p(new string[0]));
			p.thread.SetApartmentState(ApartmentState.STA);
			p.thread.IsBackground = true;
			p.thread.Start();
			// Polls until a form exists, then reads its private field "b". Programs already marked
			// to quit are skipped.
			Wait(() => p.App != null || Application.OpenForms.Count > 0 && (p.App = FindApp()) != null);
			// Ui invokes on mainForm, which needs a created handle.
			Wait(() => p.Get<CEnhancedForm>("__main_frmgalilean").Visible && p.App.shownForm != null && p.App.shownForm.IsHandleCreated);
			// No startup message box may be open.
			Assert.Null(p.Box("Basic4ppc"));
			return p;
		}

		static b4p FindApp()
		{
			foreach (Form f in Application.OpenForms)
				if (f is CEnhancedForm) {
					b4p app = (b4p)typeof(CEnhancedForm).GetField("b", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
					if (!app.quitFlag)
						return app;
				}
			return null;
		}

		public static void Wait(Func<bool> done, int seconds = 30)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done()) {
				// Polls every 50 ms and fails the test once the deadline passes.
				Assert.True(DateTime.Now < end, "timed out");
				Thread.Sleep(50);
			}
		}

		/// <summary>
		/// The program's controls are fields named "__main_…" and its variables "var__main_…".
		/// Values are read without checks, and a wrong name throws.
		/// </summary>
		public T Get<T>(string field) { return (T)typeof(b4p).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(App); }
		public void Set(string field, object value) { typeof(b4p).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(App, value); }
		public string Var(string name) { return Ui(() => Get<string>("var__main_" + name)); }

		/// <summary>Runs f on the program's UI thread</summary>
		public T Ui<T>(Func<T> f) { return (T)App.mainForm.Invoke(f); }
		public void Ui(Action a) { App.mainForm.Invoke(a); }

		/// <summary>A user's click on the control, button or menu named name (without "__main_")</summary>
		public void Click(string name) { Ui(() => ClickNow(name)); }
		/// <summary>The same click for one that opens a modal box: it returns at once</summary>
		public void ClickLater(string name) { App.mainForm.BeginInvoke(new Action(() => ClickNow(name))); }

		void ClickNow(string name)
		{
			object o = Get<object>("__main_" + name);
			if (o is MenuItem)
				((MenuItem)o).PerformClick();
			else
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { EventArgs.Empty });
		}

		public void MouseDown(string form, int x, int y)
		{
			Ui(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Form>("__main_" + form), new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) }));
		}

		/// <summary>A key pressed while control has the focus, as the message loop hands it on</summary>
		public void Key(string control, Keys key)
		{
			Ui(() => {
				Control c = Get<Control>("__main_" + control);
				// 0x100 is WM_KEYDOWN. PreProcessMessage lets the form's key handling see it, and
				// false means no handler took the key.
				Message m = Message.Create(c.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
				if (!c.PreProcessMessage(ref m))
					throw new InvalidOperationException("key not taken");
			});
		}

		/// <summary>
		/// Queued and not waited for, because closing may open a modal box.
		/// </summary>
		public void Close(string form) { App.mainForm.BeginInvoke(new Action(() => Get<Form>("__main_" + form).Close())); }

		/// <summary>The open message box whose title is title, or null</summary>
		public Form Box(string title)
		{
			// Matching the type name as well keeps a program form with the same title from being
			// taken.
			return Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.GetType().Name == "MessageBoxForm"));
		}

		/// <summary>Waits for the box titled title, answers it with the button answer and gives its text</summary>
		public string Answer(string title, string answer)
		{
			Form box = null;
			Wait(() => (box = Box(title)) != null);
			return Ui(() => {
				string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
				// Button texts may carry "&" mnemonics, so they are stripped before matching.
				box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick();
				return text;
			});
		}

		public Color Pixel(string form, int x, int y) { return Ui(() => Get<CEnhancedForm>("__main_" + form).bitmap.GetPixel(x, y)); }

		/// <summary>The number of pixels of color in the rectangle of form's drawing layer</summary>
		public int Count(string form, Rectangle r, Color color)
		{
			return Ui(() => {
				Bitmap b = Get<CEnhancedForm>("__main_" + form).bitmap;
				int n = 0;
				// An empty rectangle counts 0. GetPixel throws for points outside the bitmap.
				for (int x = r.Left; x < r.Right; x++)
					for (int y = r.Top; y < r.Bottom; y++)
						if (b.GetPixel(x, y).ToArgb() == color.ToArgb())
							n++;
				return n;
			});
		}

		public bool Ended(int seconds = 10) { return thread.Join(seconds * 1000); }

		/// <summary>Ends the program without its exit question</summary>
		public void Dispose()
		{
			// Setting quitFlag first makes closing skip the exit question. Nothing is done if the
			// program has already ended.
			if (thread.IsAlive && !App.quitFlag) {
				Ui(() => { App.quitFlag = true; App.mainForm.Close(); });
			}
			thread.Join(10000);
		}
	}
}
