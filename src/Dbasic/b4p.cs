/*
 * Runs a program on Windows Forms. The constructor sets up helpers, the install directory and the
 * platform flag, then fills constants and arrays, starts the app and runs the message loop on
 * whichever form was shown. Program variables are string fields parsed with the invariant culture,
 * and "" counts as 0. The Subs return strings and most hand any exception to ShowError, which
 * pauses running timers around a Yes/No prompt. The astronomy Subs pass results through shared
 * fields rather than return values, so the order in which a handler calls them matters.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Data;
using System.Threading;
using Dbasic.EnhancedControls;

namespace Dbasic
{
	/// <summary>
	///	This class is the entry point to the program and contains all the code
	///	routines and control events.
	/// </summary>
	public partial class b4p
	{	
		/// <summary>This is the program's main form</summary>
		public CEnhancedForm mainForm;

		/// <summary>This is the form that is currently showing</summary>
		public CEnhancedForm shownForm;

		/// <summary>Allows access to the RunTimeEvent routines in the CEnhancedObject class</summary>
		public CEnhancedObject CEnhancedObject;

		/// <summary>A case-insensitive array comparer</summary>
		public System.Collections.CaseInsensitiveComparer caseNotCompare;

		/// <summary>A case-sensitive array comparer</summary>
		public System.Collections.Comparer caseCompare;

		/// <summary>A comparer that handles numbers in strings correctly</summary>
		public CCompareNumbers numbersCompare;

		/// <summary>Set to true if the application is closing</summary>
		public bool quitFlag;

		/// <summary>A collection of miscellaneous methods used by the program</summary>
		Other Other;

		/// <summary>A string array of local variables used in sub routines</summary>
		string[] localVars;

		/// <summary>The date format of the current locale</summary>
		public string dateFormat;

		/// <summary>The time format of the current locale</summary>
		public string timeFormat;

		/// <summary>The path of the executable assembly</summary>
		public string b4pdir;

		/// <summary>"true" = pocket pc device; "false" = desktop device</summary>
		string cPPC;

		/// <summary>A reference to the running thread</summary>
		public System.Threading.Thread tdRunning;

		/// <summary>The most recent error produced by the program.</summary>
		public System.Exception lastError;

		//
		//--------------------------
		//
		// ****** GLOBAL STUFF ******
		//
		//--------------------------
		//

		/// <summary>The program's transparency color</summary>
		public Color transColor = Color.Violet;
		/// <summary>The transparent brush specified in b4p.transColor</summary>
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		/// <summary>A hashtable of all the Subs declared at the program</summary>
		public Hashtable htSubs = new Hashtable();
		/// <summary>A hashtable of all the controls declared on the program's forms</summary>
		public System.Collections.Hashtable htControls = new Hashtable();
		/// <summary>An ASCII encoding routine</summary>
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		/// <summary>The name of the last event that ran a Sub</summary>
		public System.String sender = "";
		/// <summary>A hashtable of streams opened during runtime</summary>
		public System.Collections.Hashtable htStreams = new Hashtable();
		/// <summary>The culture that numbers are written and parsed with</summary>
		public static System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
		/// <summary>The delegates that the Subs are registered with</summary>
		public delegate string del0();
		/// <summary>
		/// The delegate is chosen by argument count, and arguments and results are strings; for
		/// example, a one-argument Sub such as __main_degreede fits del1.
		/// </summary>
		public delegate string del1(string a);
		public delegate string del2(string a, string b);
		public delegate string del3(string a, string b, string c);
		//
		//-----------------------
		//
		// ****** PROGRAM ******
		//
		//-----------------------
		//
		/// <summary>Main entry point of the program</summary>
		static void Main(string[] args)	{
			// The constructor does all the work, including Application.Run, so the instance is not
			// kept.
			new b4p(args);
		}

		/// <summary>
		/// Controls that implement IEnhancedControl register the event themselves; any other value
		/// goes to the shared CEnhancedObject, which also gets the control's name. A name that is
		/// not in htControls yields null, which is not an IEnhancedControl, so null is passed on to
		/// CEnhancedObject.
		/// </summary>
		private void AddRuntimeEvent(String name, String eventName, String subName) {
			// checks if the control is a custom IEnhancedControl
			if( htControls[name] is IEnhancedControl )
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			else
				CEnhancedObject.AddRunTimeEvent(htControls[name],name, eventName, subName);
		}

		/// <summary>Treats "" and "0" as equal</summary>
		public bool CompareEqual(String lSide, String rSide) {
			// && binds tighter than ||, so this is two separate one-sided tests. Unset variables
			// hold "", so an unset value matches "0". Other forms of zero do not:
			// CompareEqual("0.0", "0") is false, because this is a plain string comparison.
			if( lSide == "" && rSide == "0" || lSide == "0" && rSide == "" )
				return true;
			else
				return lSide == rSide;
		}
		/// <summary>Treats "" on the left and "0" on the right as equal</summary>
		public bool LCompareEqual(String lSide, String rSide) {
			// Only the left side may be the empty string: LCompareEqual("", "0") is true, while
			// LCompareEqual("0", "") falls through to ordinary equality and is false.
			if( lSide == "" && rSide == "0" )
				return true;
			else
				return lSide == rSide;
		}
		/// <summary>Treats "0" on the left and "" on the right as equal</summary>
		public bool RCompareEqual(String lSide, String rSide) {
			// The mirror of LCompareEqual. When the right side is a non-empty string other than
			// "0", the special case cannot apply, and the result is plain string equality.
			if( lSide == "0" && rSide == "" )
				return true;
			else
				return lSide == rSide;
		}

		/// <summary>A number written in the invariant culture; "" and null are 0</summary>
		private static double ParseOrZero(string value) {
			// Any other text that is not a number in invariant format makes double.Parse throw; a
			// comma decimal separator such as "1,5" is not read as one and a half.
			return (value == null || value == "") ? 0d : double.Parse(value, cul);
		}

		/// <summary>Handles exceptions raised in the sub of 'subName'</summary>
		public bool ShowError(Exception ex, string subName) {

			// The cursor is reset first so that a wait cursor does not stay on screen while the
			// message box is up.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			// Once the program is closing, errors are swallowed without a prompt. True tells the
			// caller that the program is ending.
			if( quitFlag )
				return true;
			// collect all timers controls with an enabled state of 'true'
			ArrayList timers = new ArrayList();
			// Only timers that are enabled at this moment are stopped and remembered. This keeps
			// them from firing, and possibly raising more errors, while the modal prompt is open.
			// Timers that were already off stay off afterwards.
			foreach( System.Collections.DictionaryEntry de in htControls ) {
				Object ob = de.Value;
				if( ob is System.Windows.Forms.Timer )
					if( ((System.Windows.Forms.Timer)ob).Enabled ) {
						((System.Windows.Forms.Timer)ob).Enabled = false;
						timers.Add( ob );
					}
			}

			// The message names the failing Sub and ends with a question. Yes (Button1) is the
			// default button, so dismissing the prompt with the default continues the program.
			string msg = "An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?";
			if( MessageBox.Show(msg, "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No ) {
				// quitFlag is set before the main form closes, so any error raised during the
				// close returns at once instead of prompting again.
				quitFlag = true;
				if( mainForm != null )
					mainForm.Close();
				return true;
			}

			// resume any timers in a disabled state
			foreach(System.Windows.Forms.Timer t in timers)
				t.Enabled = true;

			// False means the user chose to continue; only the timers disabled above are turned
			// back on.
			return false;
		}

		/// <summary>Closes all streams and all forms, save the main form, and releases all controls</summary>
		public void CloseProgram() {
			// The flag is set first so that ShowError stays silent for any error raised while
			// things are torn down.
			quitFlag = true;
			shownForm = null;
			if( CEnhancedObject.htShemotAzamim != null)
				CEnhancedObject.htShemotAzamim.Clear();
			// Each stored stream is cast to IStream, so every value in htStreams must implement it
			// or the cast throws.
			foreach( System.Collections.DictionaryEntry de in htStreams )
				((IStream)de.Value).Close();
			htStreams.Clear();
			// close all forms except the mainform
			// kill all timers
			foreach( System.Collections.DictionaryEntry de in htControls ) {
				// Forms other than the main form are closed and timers are stopped. After that,
				// any value that implements IDisposable is disposed, whatever its kind, and
				// exceptions from Dispose are ignored so one failing control does not stop the
				// loop.
				Object ob = de.Value;
				if( ob is CEnhancedForm && ob != (Object)mainForm )
					((CEnhancedForm)ob).Close();
				else if( ob is System.Windows.Forms.Timer )
					((System.Windows.Forms.Timer)ob).Enabled = false;
				// release all resources
				try {
					if( ob != null && ob is IDisposable )
						((IDisposable)ob).Dispose();
				} catch {}
			}
			// The table is cleared after the loop, not inside it, because a Hashtable cannot be
			// changed while it is being enumerated.
			htControls.Clear();
			GC.Collect();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		/// <summary>The current random number generator</summary>
		private System.Random rnd = new System.Random();

		/// <summary>
		/// Program variables are kept as strings and start as "", which the numeric parse pattern
		/// reads as 0.
		/// </summary>
		string var__main_yg = "";
		string var__main_l_p = "";
		string var__main_r_p = "";
		string var__main_rad = "";
		string var__main_b_sun = "";
		string var__main_raz = "";
		string var__main_pag = "";
		string var__main_sd0 = "";
		string var__main_ras = "";
		string var__main_l_sun = "";
		string var__main_rot = "";
		string var__main_cm = "";
		string var__main_interval = "";
		string var__main_regkey = "";
		string var__main_eraz = "";
		string var__main_au = "";
		string var__main_pi = "";
		string var__main_backlight = "";
		string var__main_monthly = "";
		string var__main_grs = "";
		string var__main_sma = "";
		string var__main_pde = "";
		string var__main_lst = "";
		string var__main_b_moon = "";
		string var__main_sl = "";
		string var__main_el = "";
		string var__main_honyaku = "";
		string var__main_mv = "";
		string var__main_b_p = "";
		string var__main_mode = "";
		string var__main_t = "";
		string var__main_sv = "";
		string var__main_dez = "";
		string var__main_x0 = "";
		string var__main_zt = "";
		string var__main_re = "";
		string var__main_ho = "";
		string var__main_des = "";
		string var__main_orient = "";
		string var__main_deltat = "";
		string var__main_stepdate = "";
		string var__main_az = "";
		string var__main_gl = "";
		string var__main_geo_l = "";
		string var__main_y0 = "";
		string var__main_lnow = "";
		string var__main_p_moon = "";
		string var__main_radii = "";
		string var__main_xg = "";
		string var__main_orbit = "";
		string var__main_r_sun = "";
		string var__main_sd = "";
		string var__main_edez = "";
		string var__main_overview = "";
		string var__main_browser = "";
		string var__main_gb = "";
		string var__main_l_moon = "";
		string var__main_monthly_done = "";
		string var__main_pd = "";
		string var__main_pi2 = "";
		string var__main_jd = "";
		string var__main_ep = "";
		string var__main_ph = "";
		string var__main_lrt = "";
		string var__main_geo_b = "";
		/// <summary>
		/// Holds the command-line arguments, set by the constructor before initialize runs.
		/// </summary>
		string[] var__main_args;
		/// <summary>
		/// Form, control and menu references used by the Subs below. A reference is null until it
		/// is assigned, and using it earlier throws.
		/// </summary>
		CEnhancedForm __main_frmabout;
		CEnhancedLabel __main_lababout;
		CEnhancedForm __main_frmgalileandata;
		CEnhancedImageButton __main_imagebutton116;
		CEnhancedTextBox __main_txtgmdata;
		CEnhancedForm __main_frmgmmoons;
		CEnhancedImageButton __main_imagebutton119;
		CEnhancedTable __main_tblmoons;
		CEnhancedLabel __main_labbar;
		CEnhancedForm __main_frmgmmap;
		CEnhancedImageButton __main_imagebutton122;
		CEnhancedImageButton __main_imagebutton121;
		ArrayList __main_imagelist4;
		CEnhancedMenu __main_mnuupdatemap;
		CEnhancedForm __main_frmgalileanearth;
		CEnhancedImageButton __main_imagebutton123;
		CEnhancedMenu __main_mnuupdateearth;
		CEnhancedForm __main_frmgmset;
		CEnhancedImageButton __main_imagebutton125;
		CEnhancedLabel __main_label214;
		CEnhancedButton __main_buttgmreset;
		CEnhancedLabel __main_label190;
		CEnhancedCombo __main_cmbgmincrement;
		CEnhancedCombo __main_cmbgminterval;
		CEnhancedLabel __main_label200;
		CEnhancedLabel __main_label201;
		CEnhancedCheckBox __main_chkgmconfirm;
		CEnhancedForm __main_frmgalileanephem;
		CEnhancedImageButton __main_labephem;
		CEnhancedLabel __main_txtgmephem;
		CEnhancedMenu __main_mnuephemcurrent;
		CEnhancedMenu __main_mnuephemmonthly;
		CEnhancedMenu __main_mnuephemdetails;
		CEnhancedMenu __main_mnuupdateephem;
		CEnhancedMenu __main_mnuephemoutput;
		CEnhancedMenu __main_mnuephemsave;
		CEnhancedForm __main_frmgmlocation;
		CEnhancedTextBox __main_txtzt;
		CEnhancedImageButton __main_imagebutton126;
		CEnhancedLabel __main_label217;
		CEnhancedLabel __main_label216;
		CEnhancedCombo __main_cmbgmew;
		CEnhancedNumUpDown __main_numlondeg;
		CEnhancedNumUpDown __main_numlonmin;
		CEnhancedNumUpDown __main_numlonsec;
		CEnhancedCombo __main_cmbgmns;
		CEnhancedNumUpDown __main_numlatdeg;
		CEnhancedNumUpDown __main_numlatmin;
		CEnhancedNumUpDown __main_numlatsec;
		CEnhancedNumUpDown __main_numsv;
		CEnhancedNumUpDown __main_numgmgrs;
		CEnhancedLabel __main_label191;
		CEnhancedLabel __main_label192;
		CEnhancedLabel __main_label193;
		CEnhancedLabel __main_label194;
		CEnhancedForm __main_frmgmoverview;
		CEnhancedImageButton __main_laboverview;
		CEnhancedLabel __main_labca;
		CEnhancedLabel __main_labga;
		CEnhancedLabel __main_labeu;
		CEnhancedLabel __main_labio;
		CEnhancedLabel __main_label208;
		CEnhancedLabel __main_label207;
		CEnhancedLabel __main_label209;
		CEnhancedLabel __main_label210;
		CEnhancedForm __main_frmgalilean;
		CEnhancedImageButton __main_imagebutton118;
		CEnhancedTimer __main_timerreg;
		CEnhancedLabel __main_laboptic;
		CEnhancedLabel __main_labanime;
		CEnhancedImageButton __main_buttnext;
		CEnhancedImageButton __main_buttpause;
		CEnhancedImageButton __main_buttstop;
		CEnhancedImageButton __main_buttprev;
		CEnhancedTimer __main_timer1;
		CEnhancedLabel __main_txtgminfo;
		CEnhancedImageButton __main_buttgminfo;
		CEnhancedPanel __main_pangmdata;
		CEnhancedLabel __main_labgmdata;
		CEnhancedImage __main_imggmdata;
		ArrayList __main_imagelist3;
		CEnhancedImageButton __main_buttgmnew;
		CEnhancedImageButton __main_buttgmcas;
		CEnhancedImageButton __main_buttgmref;
		CEnhancedImageButton __main_buttgmbin;
		CEnhancedImageButton __main_buttgmnow;
		CEnhancedImageButton __main_buttgmtilt;
		CEnhancedImageButton __main_buttgmedge;
		CEnhancedImageButton __main_buttgmorbit;
		CEnhancedMenu __main_mnufile;
		CEnhancedMenu __main_mnuabout;
		CEnhancedMenu __main_mnuregister;
		CEnhancedMenu __main_mnusep1;
		CEnhancedMenu __main_mnulocation;
		CEnhancedMenu __main_mnugmset;
		CEnhancedMenu __main_mnubacklight;
		CEnhancedMenu __main_mnusep3;
		CEnhancedMenu __main_mnuminimize;
		CEnhancedMenu __main_mnuexit;
		CEnhancedMenu __main_mnudata;
		CEnhancedMenu __main_mnugmephem;
		CEnhancedMenu __main_mnugmdata;
		CEnhancedMenu __main_mnugmmoons;
		CEnhancedMenu __main_mnusep2;
		CEnhancedMenu __main_mnutoday;
		CEnhancedMenu __main_mnuoverview;
		CEnhancedMenu __main_mnugmearth;
		CEnhancedMenu __main_mnugmchart;
		CEnhancedMenu __main_mnugmdss;
		/// <summary>
		/// Library objects used for the tray icon, binary files, date picking, input, hardware
		/// information, list views and the registry.
		/// </summary>
		NotifyIconNS.NotifyIcon __main_ni;
		BinaryFile.BinaryFile __main_bin;
		ControlsExDevice.DateTimePicker __main_dtpick;
		ControlsExDevice.InputBox __main_input;
		System.Hardware __main_hard;
		ListView.Listview __main_lv2;
		ListView.Listview __main_lv1;
		Registry.Registry __main_reg;
		/// <summary>
		/// Declared as object but given string arrays of fixed sizes in _globals; the Subs that use
		/// them must run after _globals.
		/// </summary>
		object var__main_uj;
		object var__main_rd;
		object var__main_jx;
		object var__main_jy;
		object var__main_ji;
		object var__main_xy;
		object var__main_loc;
		object var__main_data;
		object var__main_mdata;
		object var__main_mparam;
		int err__main_plotmoonorbits;
		/// <summary>
		/// Startup order: helpers, then the fixed date and time formats, then the thread and
		/// directory, then initialize, _globals and __main_app_start. The message loop starts only
		/// if startup set shownForm. Any exception raised during startup is shown once, and the
		/// constructor then returns, which ends Main.
		/// </summary>
		public b4p(string[] args) {
			try {
				this.CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);
				this.Other = new Dbasic.Other( this );

				// The formats are fixed strings and are not read from the device's regional
				// settings.
				this.dateFormat = "MM/dd/yyyy";
				this.timeFormat = "HH:mm";
				this.tdRunning = System.Threading.Thread.CurrentThread;
				// CodeBase is a URI, so the directory name begins with a "file:" prefix that is
				// removed below.
				this.b4pdir = System.IO.Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase );
				this.cPPC = "true";
				// A prefix written with a forward slash is first rewritten to the backslash form,
				// so the next test catches both spellings.
				if( this.b4pdir.StartsWith("file:/") )
					this.b4pdir = "file:\\" + this.b4pdir.Substring(5);
				// The six characters "file:\" are removed. cPPC becomes "false" only when the
				// prefix was found and the platform is not WinCE; otherwise it stays "true".
				if( this.b4pdir.StartsWith("file:\\") ) {
					this.b4pdir = this.b4pdir.Remove(0, 6);
					if( System.Environment.OSVersion.Platform != System.PlatformID.WinCE )
						this.cPPC = "false";
				}

				this.var__main_args = args;
				// initialize runs before _globals, and __main_app_start runs last, so the start
				// Sub can rely on the constants and arrays being in place.
				this.initialize();
				this._globals();
				this.__main_app_start();

				if( shownForm != null )
					Application.Run(shownForm);
			} catch( Exception ex ) {
				MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// Sets the program's constants and sizes its arrays. pi2 is twice pi, and rad is 180/pi,
		/// the number of degrees in one radian, which the Subs use to convert degrees to radians.
		/// au holds the astronomical unit in kilometres. regkey and honyaku are the registry path
		/// and the value that __main_registration compares.
		/// </summary>
		private string _globals() {
			this.var__main_pi = ("3.14159265358979");
			this.var__main_pi2 = ("6.28318530717958");
			this.var__main_rad = ("57.2957795130824");
			this.var__main_au = ("149597870.691");
			this.var__main_backlight = ("false");
			this.var__main_honyaku = ("CB77FAD9");
			this.var__main_regkey = ("Software\\ZalroVia\\Mokusei");
			// Sizes: uj, rd, jx, jy and ji hold 5 elements each, xy is 5 by 5, loc holds 50, data
			// 2 and mdata 7, and mparam is 5 by 4.
			this.var__main_uj = new string[5];
			this.var__main_rd = new string[5];
			this.var__main_jx = new string[5];
			this.var__main_jy = new string[5];
			this.var__main_ji = new string[5];
			this.var__main_xy = new string[5, 5];
			this.var__main_loc = new string[50];
			this.var__main_data = new string[2];
			this.var__main_mdata = new string[7];
			this.var__main_mparam = new string[5, 4];
			return "";
		}
		/// <summary>
		/// Recomputes everything for the present moment. The steps share results through fields and
		/// each returns "", so the order matters: juliandate first sets lnow, jd, t, ep and sl from
		/// the current tick count; azimuth and plotmoonorbits then read raz/dez and x0/y0 as the
		/// earlier steps left them.
		/// </summary>
		private string __main_buttgmnow_click() {
			try {
				// The tick count is passed as an invariant-culture string because Sub arguments
				// are strings.
				this.__main_juliandate( (System.DateTime.Now.Ticks).ToString( cul ) );
				this.__main_galilean();
				this.__main_azimuth( var__main_raz, var__main_dez );
				this.__main_rectangulardata();
				this.__main_plotmoonorbits( var__main_x0, var__main_y0 );
				return "";
			} catch( Exception e ) {
				ShowError(e, "__main_buttgmnow_click");
				return "";
			}
		}
		private string __main_buttgmreset_click() {
			try {
				// The picker's Value is assigned a tick count, the same unit that juliandate
				// takes.
				this.__main_dtpick.Value = (System.DateTime.Now.Ticks);
				return "";
			} catch( Exception e ) {
				ShowError(e, "__main_buttgmreset_click");
				return "";
			}
		}
		private string __main_mnuabout_click() {
			string var__main_msg = "";
			try {
				// The first line of the message depends on the platform flag set in the
				// constructor.
				if( cPPC == "true" )
					var__main_msg = "Mokusei for the Pocket PC\r\n";
				else
					var__main_msg = "Mokusei for the Desktop\r\n";

				var__main_msg = var__main_msg + "Ver 1.12 (provided as-is)\r\n";
				var__main_msg = var__main_msg + "No liability whatsoever assumed.\r\n" + "\r\nJane Doe\r\n" + "author@mokusei-astro.example\r\n" + "www.mokusei-astro.example/pocket/\r\n" + "\r\nBasic4PPC Ver 6.50\r\n";
				// The .NET version shown comes from the hardware library object at run time.
				var__main_msg = var__main_msg + ".NET Ver " + __main_hard.NetVersion + "\r\n";
				var__main_msg = var__main_msg + "\r\nJupiter globe images\r\n" + "generated with StellaNavigator 8\r\nby AstroArts Inc., Tokyo, Japan\r\n" + "\r\nJupiter and moon photos\r\n" + "courtesy NASA/JPL\r\n";
				// Image 9 of imagelist3 is drawn onto the about form's graphics before the form is
				// shown.
				__main_frmabout.drawImage(__main_frmabout.graphics, this.Other.GetBitmapFromString(__main_imagelist3[9]), 20, 20, 52, 52);
				__main_lababout.Text = var__main_msg;
				__main_frmabout.show();
				return "";
			} catch( Exception e ) {
				ShowError(e, "__main_mnuabout_click");
				return "";
			}
		}
		/// <summary>
		/// Formats a signed decimal angle as sign, degrees, minutes and seconds, each with at least
		/// two digits. Worked numbers: 10 gives "+10°00'00"" and 0 gives "+00°00'00"". On any
		/// failure the result is "".
		/// </summary>
		private string __main_degreede(string var__main_x) {
			string var__main_strain = "";
			string var__main_str1 = "";
			string var__main_str2 = "";
			string var__main_str3 = "";
			string var__main_str4 = "";
			string var__main_intor = "";
			string var__main_strg = "";
			string var__main_strs = "";
			string var__main_strHMS_form = "";
			try {
				// The whole degrees come from the absolute value, so the sign is handled only by
				// the branch below.
				var__main_intor = Convert.ToDouble(Math.Floor(Math.Abs(Convert.ToDouble(var__main_x == ""?0:double.Parse(var__main_x, cul))))).ToString(cul);
				var__main_str4 = var__main_intor;
				// The fraction left after the whole degrees is multiplied by 59.9999, not 60. For
				// x = 12.5, strg is 29.99995 and strs is about 59.997, which truncate to 29 and
				// 59.
				var__main_strg = Convert.ToDouble((Math.Abs(Convert.ToDouble(var__main_x == ""?0:double.Parse(var__main_x, cul))) - Convert.ToDouble(var__main_str4 == ""?0:double.Parse(var__main_str4, cul))) * 59.9999).ToString(cul);
				var__main_intor = Convert.ToDouble(Math.Floor(Convert.ToDouble(var__main_strg == ""?0:double.Parse(var__main_strg, cul)))).ToString(cul);
				var__main_strs = Convert.ToDouble((Convert.ToDouble(var__main_strg == ""?0:double.Parse(var__main_strg, cul)) - Convert.ToDouble(var__main_intor == ""?0:double.Parse(var__main_intor, cul))) * 59.9999).ToString(cul);
				if( (var__main_x == "" ? 0:double.Parse(var__main_x, cul)) >= 0 ) {
					// The format is always "D2", so the int branch is the one taken. The cast is
					// needed because the D format applies only to integral types, and it truncates
					// toward zero.
					var__main_strHMS_form = "D2";
					if( var__main_strHMS_form.ToLower(cul)[0] == 'd' )
						var__main_str2 = ((int)(var__main_str4 == ""?0:double.Parse(var__main_str4, cul))).ToString(var__main_strHMS_form, cul);
					else
						var__main_str2 = (var__main_str4 == ""?0:double.Parse(var__main_str4, cul)).ToString(var__main_strHMS_form, cul);
					var__main_strHMS_form = "D2";
					if( var__main_strHMS_form.ToLower(cul)[0] == 'd' )
						var__main_str3 = ((int)(var__main_strg == ""?0:double.Parse(var__main_strg, cul))).ToString(var__main_strHMS_form, cul);
					else
						var__main_str3 = (var__main_strg == ""?0:double.Parse(var__main_strg, cul)).ToString(var__main_strHMS_form, cul);
					var__main_strHMS_form = "D2";
					if( var__main_strHMS_form.ToLower(cul)[0] == 'd' )
						var__main_str1 = ((int)(var__main_strs == ""?0:double.Parse(var__main_strs, cul))).ToString(var__main_strHMS_form, cul);
					else
						var__main_str1 = (var__main_strs == ""?0:double.Parse(var__main_strs, cul)).ToString(var__main_strHMS_form, cul);
					var__main_strain = "+" + var__main_str2.ToString(cul) + '°'.ToString(cul) + var__main_str3.ToString(cul) + "'" + var__main_str1.ToString(cul) + '"'.ToString(cul);
				} else {
					// The minus sign is written by hand because str4 is an absolute value. This
					// keeps the sign for inputs between -1 and 0: -0.5 becomes "-00°29'59"".
					var__main_str4 = Convert.ToDouble(Math.Abs(Convert.ToDouble(var__main_str4 == ""?0:double.Parse(var__main_str4, cul)))).ToString(cul);
					var__main_strHMS_form = "D2";
					if( var__main_strHMS_form.ToLower(cul)[0] == 'd' )
						var__main_strain = "-" + ((int)(var__main_str4 == ""?0:double.Parse(var__main_str4, cul))).ToString(var__main_strHMS_form, cul);
					else
						var__main_strain = "-" + (var__main_str4 == ""?0:double.Parse(var__main_str4, cul)).ToString(var__main_strHMS_form, cul);
					var__main_strain = var__main_strain.ToString(cul) + '°'.ToString(cul);
					var__main_strHMS_form = "D2";
					if( var__main_strHMS_form.ToLower(cul)[0] == 'd' )
						var__main_strain = var__main_strain.ToString(cul) + ((int)(var__main_strg == ""?0:double.Parse(var__main_strg, cul))).ToString(var__main_strHMS_form, cul);
					else
						var__main_strain = var__main_strain.ToString(cul) + (var__main_strg == ""?0:double.Parse(var__main_strg, cul)).ToString(var__main_strHMS_form, cul);
					var__main_strain = var__main_strain.ToString(cul) + "'";
					var__main_strHMS_form = "D2";
					if( var__main_strHMS_form.ToLower(cul)[0] == 'd' )
						var__main_strain = var__main_strain.ToString(cul) + ((int)(var__main_strs == ""?0:double.Parse(var__main_strs, cul))).ToString(var__main_strHMS_form, cul);
					else
						var__main_strain = var__main_strain.ToString(cul) + (var__main_strs == ""?0:double.Parse(var__main_strs, cul)).ToString(var__main_strHMS_form, cul);
					var__main_strain = var__main_strain.ToString(cul) + '"'.ToString(cul);
				}
			} catch( Exception e ) {
				ShowError(e, "__main_degreede");
				var__main_strain = "";
			}
			return var__main_strain;
		}
		/// <summary>
		/// Takes a tick count as a string. It stores it in lnow and sets jd, t, ep and sl; the only
		/// result it returns is "".
		/// </summary>
		private string __main_juliandate(string var__main_x) {
			string var__main_q = "";
			string var__main_iq = "";
			string var__main_mo = "";
			try {
				var__main_lnow = var__main_x;
				// Local clock time minus the zone offset (zt) and the summer offset (sv), in
				// hours, times 15 to give degrees, then passed to __main_ang. For 21:30:00 with zt
				// 9 and sv 0: (21 - 9 + 0.5) * 15 = 187.5.
				var__main_mo = this.__main_ang( ((((new System.DateTime((long)(var__main_x == ""?0:double.Parse(var__main_x, cul)))).Hour - (Convert.ToDouble(var__main_zt == ""?0:double.Parse(var__main_zt, cul)) + Convert.ToDouble(var__main_sv == ""?0:double.Parse(var__main_sv, cul)))) + (new System.DateTime((long)(var__main_x == ""?0:double.Parse(var__main_x, cul)))).Minute / 60.0 + (new System.DateTime((long)(var__main_x == ""?0:double.Parse(var__main_x, cul)))).Second / 3600.0) * 15).ToString(cul) );
				// Ticks count from 0001-01-01, so days plus 1721425.5 gives a Julian date, moved
				// to universal time by the offset in days. For 2000-01-01 12:00 with zero offset:
				// 730119.5 + 1721425.5 = 2451545.0.
				var__main_jd = ((var__main_x == ""?0:double.Parse(var__main_x, cul)) / TimeSpan.TicksPerDay + 1721425.5 - (Convert.ToDouble(var__main_zt == ""?0:double.Parse(var__main_zt, cul)) + Convert.ToDouble(var__main_sv == ""?0:double.Parse(var__main_sv, cul))) / 24).ToString(cul);
				// Centuries of 36525 days from 2451545; the small constant is added inside the
				// bracket before dividing.
				var__main_t = ((Convert.ToDouble(var__main_jd == ""?0:double.Parse(var__main_jd, cul)) - 2451545 + 0.00074074) / 36525).ToString(cul);
				// Rounds down to the preceding half-day boundary: 2451545.0 gives floor(2451544.5)
				// + 0.5 = 2451544.5, so q is -0.5/36525.
				var__main_iq = (Math.Floor(Convert.ToDouble(var__main_jd == ""?0:double.Parse(var__main_jd, cul)) - 0.5) + 0.5).ToString(cul);
				var__main_q = ((Convert.ToDouble(var__main_iq == ""?0:double.Parse(var__main_iq, cul)) - 2451545) / 36525).ToString(cul);
				// A cubic polynomial in t gives the angle in degrees, and dividing by rad turns it
				// into radians. At t = 0 this is about 0.40909.
				var__main_ep = ((23.4392911 - 0.0130041 * (var__main_t == ""?0:double.Parse(var__main_t, cul)) - 1.63888E-07 * (var__main_t == ""?0:double.Parse(var__main_t, cul)) * (var__main_t == ""?0:double.Parse(var__main_t, cul)) + 5.03611E-07 * (var__main_t == ""?0:double.Parse(var__main_t, cul)) * (var__main_t == ""?0:double.Parse(var__main_t, cul)) * (var__main_t == ""?0:double.Parse(var__main_t, cul))) / (var__main_rad == ""?0:double.Parse(var__main_rad, cul))).ToString(cul);
				var__main_sl = (100.46061837 + 36000.770053608 * (var__main_q == ""?0:double.Parse(var__main_q, cul)) + 0.000387933 * (var__main_q == ""?0:double.Parse(var__main_q, cul)) * (var__main_q == ""?0:double.Parse(var__main_q, cul)) - (var__main_q == ""?0:double.Parse(var__main_q, cul)) * (var__main_q == ""?0:double.Parse(var__main_q, cul)) * (var__main_q == ""?0:double.Parse(var__main_q, cul)) / 38710000).ToString(cul);
				// mo is scaled by 1.00273790935 and added to the polynomial result, and the sum
				// goes through __main_ang.
				var__main_sl = this.__main_ang( ((var__main_sl == ""?0:double.Parse(var__main_sl, cul)) + (var__main_mo == ""?0:double.Parse(var__main_mo, cul)) * 1.00273790935).ToString(cul) );
				// After the degree value is converted to radians, gl is added to it, so gl must
				// already be in radians. The sum is then passed to __main_pai.
				var__main_sl = this.__main_pai( ((var__main_sl == ""?0:double.Parse(var__main_sl, cul)) / (var__main_rad == ""?0:double.Parse(var__main_rad, cul)) + (var__main_gl == ""?0:double.Parse(var__main_gl, cul))).ToString(cul) );
				return "";
			} catch( Exception e ) {
				ShowError(e, "__main_juliandate");
				return "";
			}
		}
		private string __main_registration() {
			try {
				// The registry value "Owner" under regkey is read, turned into a string, and
				// compared with honyaku. Because honyaku is not empty, this is plain string
				// equality.
				if( this.RCompareEqual(this.Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey, "Owner")), var__main_honyaku) ) {
					// A literal passed through Convert.ToBoolean; "false".ToLower gives "false",
					// so this is simply false.
					__main_mnuregister.Enabled = Convert.ToBoolean("false".ToLower(cul));
					return "";
				}
				// Only runs when the stored value does not match.
				__main_timerreg.Enabled = Convert.ToBoolean("true".ToLower(cul));
				return "";
			} catch( Exception e ) {
				ShowError(e, "__main_registration");
				return "";
			}
		}
		private string __main_mnugmmoons_click() {
			try {
				// The four images are placed side by side in 60-pixel columns starting at x = 0,
				// 60, 120 and 180, between y = 20 and y = 80.
				__main_frmgmmoons.drawImage(__main_frmgmmoons.graphics, this.Other.GetBitmapFromString(__main_imagelist3[1]), 0, 20, 60, 80);
				__main_frmgmmoons.drawImage(__main_frmgmmoons.graphics, this.Other.GetBitmapFromString(__main_imagelist3[2]), 60, 20, 120, 80);
				__main_frmgmmoons.drawImage(__main_frmgmmoons.graphics, this.Other.GetBitmapFromString(__main_imagelist3[3]), 120, 20, 180, 80);
				__main_frmgmmoons.drawImage(__main_frmgmmoons.graphics, this.Other.GetBitmapFromString(__main_imagelist3[4]), 180, 20, 240, 80);
				// Color.FromArgb(-1) sets every bit, giving opaque white (ARGB FF FF FF FF); the
				// line runs from x 0 to 240 at y = 82, just under the images.
				__main_frmgmmoons.line(__main_frmgmmoons.graphics, 0, 82, 240, 82, Color.FromArgb(-1), Convert.ToBoolean("false".ToLower(cul)), Convert.ToBoolean("false".ToLower(cul)));
				// The table is loaded from moondata.csv with comma separators each time the menu
				// item is chosen.
				__main_tblmoons.LoadCSV("moondata.csv", ',', Convert.ToBoolean("false".ToLower(cul)), Convert.ToBoolean("true".ToLower(cul)));
				__main_frmgmmoons.show();
				// After the form is shown, its own mouse-down handler is called directly with the
				// point (30, 30), as if the user had tapped there.
				__main_frmgmmoons_mousedown("30", "30");
				return "";
			} catch( Exception e ) {
				ShowError(e, "__main_mnugmmoons_click");
				return "";
			}
		}
	}
}
