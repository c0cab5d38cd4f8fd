/*
 * Starts the Jupiter and Galilean moon program, saves its location settings, and handles several
 * menu and button actions along with the sky geometry those views use. The start routine builds
 * the runtime objects, restores settings from a comma-separated file in b4pdir, loads two image
 * lists from data files and sets default view state before running the reset and now handlers. The
 * exit routine writes the same settings file back. Numeric state lives in string fields that each
 * method parses with cul, treating an empty string as zero. On an exception each method passes it
 * to ShowError and returns an empty string.
 */
namespace Dbasic {
    public partial class b4p {
        /// <summary>
        /// Writes the settings file from var__main_loc. Slots 0 to 13 each become one line ending
        /// in a comma, followed by 20 lines of "0,", so the file has 34 lines in all. var__main_loc
        /// must hold at least 14 strings; otherwise the index fails and ShowError reports it.
        /// </summary>
        private string __main_saveinifile() {
            try {
                htStreams.Add("_main_c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, "mokusei.ini"), false, System.Text.Encoding.UTF8));
                System.IO.StreamWriter writer = (System.IO.StreamWriter)htStreams["_main_c1"];
                string[] loc = (string[])var__main_loc;
                // A null slot is written as empty, and any CR LF pair inside an entry is removed,
                // with the cleaned value stored back in the array. The reader removes all CR LF
                // pairs and splits on commas, so the trailing comma, not the line break, separates
                // fields. For example, slots "3" and "12" produce "3,\r\n12,\r\n", which reads
                // back as "3", "12".
                for (int slot = 0; slot <= 13; slot++) {
                    string entry = loc[slot];
                    loc[slot] = (entry == null ? "" : entry).Replace("\r\n", "");
                    writer.WriteLine(loc[slot] + ",");
                }
                for (int line = 1; line <= 20; line++) {
                    writer.WriteLine("0,");
                }
                // Closing the stream and removing its key frees the "_main_c1" name, which the
                // start routine reuses when it reads this file.
                if (htStreams.Contains("_main_c1")) {
                    ((IStream)htStreams["_main_c1"]).Close();
                    htStreams.Remove("_main_c1");
                    System.GC.Collect();
                }
                return "";
            } catch (System.Exception ex) {
                ShowError(ex, "__main_saveinifile");
                return "";
            }
        }
        /// <summary>
        /// Computes the horizontal position for r and d using the shared var__main_sl and
        /// var__main_gb. With H = sl − r, the east, north and zenith values are components of a
        /// unit vector, since their squares always sum to 1. The azimuth comes from
        /// __main_atnq(east, north) into var__main_az, and the altitude, the arctangent of zenith
        /// over the horizontal length, goes into var__main_ho. All angles go straight to Math.Sin
        /// and Math.Cos, so they are taken in radians.
        /// </summary>
        private string __main_azimuth(string var__main_r, string var__main_d) {
            try {
                string east = (0d - System.Math.Cos(var__main_d == "" ? 0d : double.Parse(var__main_d, cul)) * System.Math.Sin((var__main_sl == "" ? 0d : double.Parse(var__main_sl, cul)) - (var__main_r == "" ? 0d : double.Parse(var__main_r, cul)))).ToString(cul);
                string north = (System.Math.Sin(var__main_d == "" ? 0d : double.Parse(var__main_d, cul)) * System.Math.Cos(var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul)) - System.Math.Cos(var__main_d == "" ? 0d : double.Parse(var__main_d, cul)) * System.Math.Cos((var__main_sl == "" ? 0d : double.Parse(var__main_sl, cul)) - (var__main_r == "" ? 0d : double.Parse(var__main_r, cul))) * System.Math.Sin(var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul))).ToString(cul);
                string zenith = (System.Math.Sin(var__main_d == "" ? 0d : double.Parse(var__main_d, cul)) * System.Math.Sin(var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul)) + System.Math.Cos(var__main_d == "" ? 0d : double.Parse(var__main_d, cul)) * System.Math.Cos((var__main_sl == "" ? 0d : double.Parse(var__main_sl, cul)) - (var__main_r == "" ? 0d : double.Parse(var__main_r, cul))) * System.Math.Cos(var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul))).ToString(cul);
                var__main_az = __main_atnq(east, north);
                double eastValue = east == "" ? 0d : double.Parse(east, cul);
                double northValue = north == "" ? 0d : double.Parse(north, cul);
                double zenithValue = zenith == "" ? 0d : double.Parse(zenith, cul);
                // Example: d = 0, gb = 0 and r equal to sl give east 0, north 0 and zenith 1. The
                // division then yields positive infinity as a double, not an exception, and Atan
                // returns π/2.
                var__main_ho = System.Math.Atan(zenithValue / System.Math.Sqrt(eastValue * eastValue + northValue * northValue)).ToString(cul);
                return "";
            } catch (System.Exception ex) {
                ShowError(ex, "__main_azimuth");
                return "";
            }
        }
        /// <summary>
        /// Asks for confirmation before closing. Answering No sets cancelClose on the Galilean form
        /// and returns without saving anything. Answering Yes saves the settings file, runs
        /// __main_registerpath and then a collection, with the wait cursor shown meanwhile.
        /// </summary>
        private string __main_exitprogram() {
            try {
                System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show("Sure to close Mokusei?", " Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                if (answer == System.Windows.Forms.DialogResult.No) {
                    __main_frmgalilean.cancelClose = true;
                    return "";
                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                __main_saveinifile();
                __main_registerpath();
                __main_hard.GCCollect();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return "";
            } catch (System.Exception ex) {
                ShowError(ex, "__main_exitprogram");
                return "";
            }
        }
        /// <summary>
        /// The three calls run in this order: first the Julian date for the current moment, passed
        /// as a DateTime tick count in string form, then __main_galilean, then the map drawing.
        /// </summary>
        private string __main_mnuupdatemap_click() {
            try {
                __main_juliandate(System.DateTime.Now.Ticks.ToString(cul));
                __main_galilean();
                __main_drawjupitermap();
                return "";
            } catch (System.Exception ex) {
                ShowError(ex, "__main_mnuupdatemap_click");
                return "";
            }
        }
        /// <summary>
        /// Builds the runtime objects and restores state at start-up. Each created object is stored
        /// in htControls under its field name, after any earlier entry of that name is removed. It
        /// is also mapped back to that name in htShemotAzamim if it is not already there.
        /// Registration runs right after the registry object gets its first root key, before the
        /// rest of the set-up.
        /// </summary>
        private string __main_app_start() {
            try {
                htControls.Remove("__main_reg");
                __main_reg = new Registry.Registry();
                htControls.Add("__main_reg", __main_reg);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_reg)) {
                    CEnhancedObject.htShemotAzamim.Add(__main_reg, "__main_reg");
                }
                // This root key is in effect for __main_registration. The non-cPPC branch further
                // down switches the registry object to another root key before it reads the
                // browser command.
                __main_reg.RootKey(2147483649u);
                __main_registration();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                htControls.Remove("__main_input");
                __main_input = new ControlsExDevice.InputBox();
                htControls.Add("__main_input", __main_input);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_input)) {
                    CEnhancedObject.htShemotAzamim.Add(__main_input, "__main_input");
                }
                htControls.Remove("__main_dtpick");
                __main_dtpick = new ControlsExDevice.DateTimePicker((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main", "frmGMSet"), 15, 65, 205);
                htControls.Add("__main_dtpick", __main_dtpick);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_dtpick)) {
                    CEnhancedObject.htShemotAzamim.Add(__main_dtpick, "__main_dtpick");
                }
                __main_dtpick.Format = 8;
                // The picker shows the abbreviated month name, day, year and 24-hour time,
                // followed by the AM/PM designator in parentheses.
                __main_dtpick.CustomFormat = "MMM dd, yyyy HH:mm:ss (tt)";
                __main_timer1.Enabled = false;
                htControls.Remove("__main_hard");
                __main_hard = new System.Hardware();
                htControls.Add("__main_hard", __main_hard);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_hard)) {
                    CEnhancedObject.htShemotAzamim.Add(__main_hard, "__main_hard");
                }
                __main_hard.GCCollect();
                // Both list views get the same bounds on the ephemeris form: starting 20 pixels
                // down, the full screen width, and the screen height minus 72. On a 240 by 320
                // screen that is 240 wide and 248 high. The monthly menu handler hides lv1 and
                // shows lv2 in the same place.
                int listWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                int listHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 - 20;
                htControls.Remove("__main_lv1");
                __main_lv1 = new ListView.Listview(CEnhancedObject.GetControlStringOrRef("main", "frmGalileanEphem"), 0, 20, listWidth, listHeight);
                htControls.Add("__main_lv1", __main_lv1);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_lv1)) {
                    CEnhancedObject.htShemotAzamim.Add(__main_lv1, "__main_lv1");
                }
                __main_lv1.FullRowSelect = true;
                htControls.Remove("__main_lv2");
                __main_lv2 = new ListView.Listview(CEnhancedObject.GetControlStringOrRef("main", "frmGalileanEphem"), 0, 20, listWidth, listHeight);
                htControls.Add("__main_lv2", __main_lv2);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_lv2)) {
                    CEnhancedObject.htShemotAzamim.Add(__main_lv2, "__main_lv2");
                }
                __main_lv2.FullRowSelect = true;
                __main_frmgalilean.show();
                // The combo boxes start at the first item, so they have a selection even when no
                // settings file exists.
                __main_cmbgmew.SelectedIndex = 0;
                __main_cmbgmns.SelectedIndex = 0;
                __main_cmbgmincrement.SelectedIndex = 0;
                __main_cmbgminterval.SelectedIndex = 0;
                string iniPath = System.IO.Path.Combine(b4pdir, "mokusei.ini");
                // Fields are read by position after all CR LF pairs are removed and the text is
                // split on commas. Indexes 0 to 12 fill the east-west and north-south combos, the
                // longitude and latitude degree, minute and second boxes, the time zone text,
                // numsv, the increment and interval combos, and numgmgrs. Slot 13, which the save
                // routine writes, is not read here. The whole split array becomes var__main_loc,
                // which the save routine writes back.
                if (System.IO.File.Exists(iniPath)) {
                    htStreams.Add("_main_c1", new CStreamReader(iniPath, System.Text.Encoding.UTF8));
                    string content = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadToEnd();
                    if (htStreams.Contains("_main_c1")) {
                        ((IStream)htStreams["_main_c1"]).Close();
                        htStreams.Remove("_main_c1");
                        System.GC.Collect();
                    }
                    content = content.Replace("\r\n", "");
                    string[] loc = content.Split(",".ToCharArray());
                    var__main_loc = loc;
                    string value = loc[0];
                    // Each numeric field treats null as 0 and an empty string as "0", parses with
                    // cul, and truncates toward zero, so "12.7" sets 12. A non-numeric field
                    // throws, which skips the rest of start-up and goes to ShowError.
                    __main_cmbgmew.SelectedIndex = (int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[1];
                    __main_numlondeg.Value = (decimal)(int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[2];
                    __main_numlonmin.Value = (decimal)(int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[3];
                    __main_numlonsec.Value = (decimal)(int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[4];
                    __main_cmbgmns.SelectedIndex = (int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[5];
                    __main_numlatdeg.Value = (decimal)(int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[6];
                    __main_numlatmin.Value = (decimal)(int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[7];
                    __main_numlatsec.Value = (decimal)(int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[8];
                    __main_txtzt.Text = value == null ? "" : value;
                    value = loc[9];
                    __main_numsv.Value = (decimal)(int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[10];
                    __main_cmbgmincrement.SelectedIndex = (int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[11];
                    __main_cmbgminterval.SelectedIndex = (int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                    value = loc[12];
                    __main_numgmgrs.Value = (decimal)(int)(value == null ? 0d : double.Parse(value == "" ? "0" : value, cul));
                } else {
                    // With no settings file, the time zone text comes from __main_gettimezone, and
                    // the location form is shown at the end of start-up.
                    __main_txtzt.Text = __main_gettimezone();
                }
                // Runs after either branch, once the controls have been filled.
                __main_computelocation();
                // When cPPC is "true", a notify icon is created whose Click goes to the shared
                // MetapelEruim handler, and the browser is a fixed path.
                if (cPPC == "true") {
                    htControls.Remove("__main_ni");
                    __main_ni = new NotifyIconNS.NotifyIcon();
                    htControls.Add("__main_ni", __main_ni);
                    if (!CEnhancedObject.htShemotAzamim.Contains(__main_ni)) {
                        CEnhancedObject.htShemotAzamim.Add(__main_ni, "__main_ni");
                    }
                    __main_ni.Click += new System.EventHandler(CEnhancedObject.MetapelEruim);
                    __main_ni.Add();
                    var__main_browser = "\\windows\\iexplore.exe";
                } else {
                    // Otherwise the browser path is read from the registry under the other root
                    // key. Quotes are removed, and ".EXE" is searched for case-insensitively
                    // through ToUpper. For example, "\"a.exe\" %1" becomes "a.exe %1", IndexOf
                    // gives 1, and SubString receives 0 and 5. The backlight and minimize menus
                    // are disabled only in this branch.
                    __main_reg.RootKey(2147483650u);
                    var__main_browser = this.Other.GetStringFromObject(__main_reg.GetValue("SOFTWARE\\Classes\\http\\Shell\\open\\command", ""));
                    var__main_browser = var__main_browser.Replace("\"", "");
                    int exePosition = var__main_browser.ToUpper(cul).IndexOf(".EXE", 0);
                    var__main_browser = this.Other.SubString(var__main_browser, 0, exePosition + 4);
                    __main_mnubacklight.Enabled = false;
                    __main_mnuminimize.Enabled = false;
                }
                // var__main_mparam must already be at least five rows by four columns. Rows run
                // Jupiter, Io, Europa, Ganymede, Callisto. Column 0 holds the name, column 1 a
                // one-letter code, and columns 2 and 3 numbers kept as strings.
                string[,] mparam = (string[,])var__main_mparam;
                mparam[0, 0] = "JUPITER";
                mparam[1, 0] = "IO";
                mparam[2, 0] = "EUROPA";
                mparam[3, 0] = "GANYMEDE";
                mparam[4, 0] = "CALLISTO";
                mparam[0, 1] = "J";
                mparam[1, 1] = "I";
                mparam[2, 1] = "E";
                mparam[3, 1] = "G";
                mparam[4, 1] = "C";
                mparam[0, 2] = "142984";
                mparam[1, 2] = "3646";
                mparam[2, 2] = "3130";
                mparam[3, 2] = "5268";
                mparam[4, 2] = "4806";
                mparam[0, 3] = "0.413538";
                mparam[1, 3] = "1.769138";
                mparam[2, 3] = "3.551181";
                mparam[3, 3] = "7.154553";
                mparam[4, 3] = "16.68902";
                // Images are read in sequence from two files in b4pdir: ten from galilean.dat into
                // imagelist3, then 36 from jupiter.dat into imagelist4. Both files use the stream
                // key "_main_p1", so the first stream is closed and its key removed before the
                // second Add. OpenOrCreate creates a missing file instead of failing to open it.
                htStreams.Add("_main_p1", new CStreamRandom(System.IO.Path.Combine(b4pdir, "galilean.dat"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));
                htControls.Remove("__main_bin");
                __main_bin = new BinaryFile.BinaryFile((System.IO.Stream)htStreams["_main_p1"], true);
                htControls.Add("__main_bin", __main_bin);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_bin)) {
                    CEnhancedObject.htShemotAzamim.Add(__main_bin, "__main_bin");
                }
                for (int image = 0; image <= 9; image++) {
                    __main_imagelist3.Add(this.Other.GetBitmapFromString(__main_bin.RetrieveImage()));
                }
                if (htStreams.Contains("_main_p1")) {
                    ((IStream)htStreams["_main_p1"]).Close();
                    htStreams.Remove("_main_p1");
                    System.GC.Collect();
                }
                // __main_bin is replaced by a reader over the second file, under the same control
                // name.
                htStreams.Add("_main_p1", new CStreamRandom(System.IO.Path.Combine(b4pdir, "jupiter.dat"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));
                htControls.Remove("__main_bin");
                __main_bin = new BinaryFile.BinaryFile((System.IO.Stream)htStreams["_main_p1"], true);
                htControls.Add("__main_bin", __main_bin);
                if (!CEnhancedObject.htShemotAzamim.Contains(__main_bin)) {
                    CEnhancedObject.htShemotAzamim.Add(__main_bin, "__main_bin");
                }
                for (int image = 0; image <= 35; image++) {
                    __main_imagelist4.Add(this.Other.GetBitmapFromString(__main_bin.RetrieveImage()));
                }
                if (htStreams.Contains("_main_p1")) {
                    ((IStream)htStreams["_main_p1"]).Close();
                    htStreams.Remove("_main_p1");
                    System.GC.Collect();
                }
                // Sets the default view state: orbit on, orientation "1" (the reference button
                // later sets "3"), drawing origin 120, 130, and step date at the current ticks.
                // All of these are set before the reset and now handlers are called.
                var__main_orbit = "true";
                var__main_pag = "false";
                var__main_orient = "1";
                var__main_x0 = "120";
                var__main_y0 = "130";
                var__main_stepdate = System.DateTime.Now.Ticks.ToString(cul);
                dateFormat = "dd/MM/yyyy";
                timeFormat = "HH:mm:ss";
                __main_buttgmreset_click();
                __main_buttgmnow_click();
                // Starting with "false" means the first monthly menu click calls the monthly
                // computation instead of only switching views.
                var__main_monthly_done = "false";
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // A missing settings file opens the location form only once everything else is set
                // up.
                if (!System.IO.File.Exists(iniPath)) {
                    __main_frmgmlocation.show();
                }
                return "";
            } catch (System.Exception ex) {
                ShowError(ex, "__main_app_start");
                return "";
            }
        }
        /// <summary>
        /// Computes rise and set times from rb, de, rf and al into var__main_lrt and var__main_lst,
        /// also reading the shared gb, gl, rad, t, zt and sv. When sin(de)/cos(gb) exceeds 0.99 in
        /// size, both results are set to "0" and the rest is skipped. For example, de = gb = π/4
        /// gives about 1.
        /// </summary>
        private string __main_riseset(string var__main_rb, string var__main_de, string var__main_rf, string var__main_al) {
            try {
                string ratio = (System.Math.Sin(var__main_de == "" ? 0d : double.Parse(var__main_de, cul)) / System.Math.Cos(var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul))).ToString(cul);
                if (System.Math.Abs(ratio == "" ? 0d : double.Parse(ratio, cul)) > 0.99) {
                    var__main_lrt = "0";
                    var__main_lst = "0";
                    return "";
                }
                string horizon = (((var__main_rf == "" ? 0d : double.Parse(var__main_rf, cul)) + 0.585556 + 0.03534 * System.Math.Sqrt(var__main_al == "" ? 0d : double.Parse(var__main_al, cul))) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul);
                string rightAscension = ((var__main_rb == "" ? 0d : double.Parse(var__main_rb, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) / 15d).ToString(cul);
                string longitude = (0d - (var__main_gl == "" ? 0d : double.Parse(var__main_gl, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) / 15d).ToString(cul);
                // Math.Acos returns NaN for arguments outside −1 to 1, and that NaN carries into
                // both result strings.
                string hourAngle = (0d - System.Math.Tan(var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul)) * System.Math.Tan(var__main_de == "" ? 0d : double.Parse(var__main_de, cul)) - System.Math.Sin(horizon == "" ? 0d : double.Parse(horizon, cul)) / (System.Math.Cos(var__main_de == "" ? 0d : double.Parse(var__main_de, cul)) * System.Math.Cos(var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul)))).ToString(cul);
                hourAngle = (System.Math.Acos(hourAngle == "" ? 0d : double.Parse(hourAngle, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) / 15d).ToString(cul);
                // The sidereal term is a quadratic in var__main_t passed through __main_hrs.
                // __main_hrs also wraps both final times.
                double centuries = var__main_t == "" ? 0d : double.Parse(var__main_t, cul);
                string siderealTime = __main_hrs((6.697374558 + 2400.051336 * centuries + 2.5862e-05 * centuries * centuries).ToString(cul));
                double raValue = rightAscension == "" ? 0d : double.Parse(rightAscension, cul);
                double hourAngleValue = hourAngle == "" ? 0d : double.Parse(hourAngle, cul);
                double longitudeValue = longitude == "" ? 0d : double.Parse(longitude, cul);
                double siderealValue = siderealTime == "" ? 0d : double.Parse(siderealTime, cul);
                // Rise is (24 + ra − H + longitude − sidereal) times the scale factor, and set is
                // (ra + H + longitude − sidereal) times the same factor. zt and sv are then added
                // unscaled before __main_hrs. With ra = 10, H = 6, and longitude and sidereal 0,
                // rise starts from 28 and set from 16 before scaling.
                var__main_lrt = (24d + raValue - hourAngleValue).ToString(cul);
                var__main_lrt = ((var__main_lrt == "" ? 0d : double.Parse(var__main_lrt, cul)) + longitudeValue).ToString(cul);
                var__main_lrt = (((var__main_lrt == "" ? 0d : double.Parse(var__main_lrt, cul)) - siderealValue) * 0.9972695663).ToString(cul);
                var__main_lrt = __main_hrs(((var__main_lrt == "" ? 0d : double.Parse(var__main_lrt, cul)) + (var__main_zt == "" ? 0d : double.Parse(var__main_zt, cul)) + (var__main_sv == "" ? 0d : double.Parse(var__main_sv, cul))).ToString(cul));
                var__main_lst = (raValue + hourAngleValue).ToString(cul);
                var__main_lst = ((var__main_lst == "" ? 0d : double.Parse(var__main_lst, cul)) + longitudeValue).ToString(cul);
                var__main_lst = (((var__main_lst == "" ? 0d : double.Parse(var__main_lst, cul)) - siderealValue) * 0.9972695663).ToString(cul);
                var__main_lst = __main_hrs(((var__main_lst == "" ? 0d : double.Parse(var__main_lst, cul)) + (var__main_zt == "" ? 0d : double.Parse(var__main_zt, cul)) + (var__main_sv == "" ? 0d : double.Parse(var__main_sv, cul))).ToString(cul));
                return "";
            } catch (System.Exception ex) {
                ShowError(ex, "__main_riseset");
                return "";
            }
        }
        private string __main_mnuephemmonthly_click() {
            try {
                // When var__main_monthly_done is "true", the view only switches: the label
                // changes, lv1 is hidden, lv2 is shown and its selected row is selected again.
                // Otherwise __main_monthlyephemerides is called.
                if (LCompareEqual(var__main_monthly_done, "true")) {
                    __main_labephem.Text = " 30 Days Ephemerides [00:00LT]";
                    __main_lv1.Visible = false;
                    __main_lv2.Visible = true;
                    __main_lv2.SelectRow(__main_lv2.SelectedRow);
                } else {
                    __main_monthlyephemerides();
                }
                // In both cases the menus switch to monthly mode. The monthly item is disabled so
                // it cannot be chosen again while active, and var__main_monthly and var__main_mode
                // record the state.
                __main_mnuephemdetails.Enabled = true;
                __main_mnuupdateephem.Enabled = true;
                __main_mnuephemcurrent.Enabled = true;
                __main_mnuephemmonthly.Enabled = false;
                var__main_monthly = "true";
                var__main_mode = "month";
                return "";
            } catch (System.Exception ex) {
                ShowError(ex, "__main_mnuephemmonthly_click");
                return "";
            }
        }
        /// <summary>
        /// Moves laboptic to the reference button's left position as a marker, sets orientation
        /// "3", and redraws the moon orbits from the origin var__main_x0, var__main_y0 set at
        /// start-up.
        /// </summary>
        private string __main_buttgmref_click() {
            try {
                __main_laboptic.Left = __main_buttgmref.Left;
                var__main_orient = "3";
                __main_plotmoonorbits(var__main_x0, var__main_y0);
                return "";
            } catch (System.Exception ex) {
                ShowError(ex, "__main_buttgmref_click");
                return "";
            }
        }
        /// <summary>
        /// Turns a signed decimal-degree value into a degrees, minutes and seconds string. Minutes
        /// and seconds are truncated, not rounded, and the sign goes on the degrees only. For
        /// example, −12.25 gives degrees 12, minutes 15 and seconds 0, and the sign then makes
        /// "-12°15'00\"". Empty input counts as 0 and gives "00°00'00\"".
        /// </summary>
        private string __main_gps2degrees(string var__main_x) {
            try {
                double value = var__main_x == "" ? 0d : double.Parse(var__main_x, cul);
                string degrees = System.Math.Floor(System.Math.Abs(value)).ToString(cul);
                string minutes = ((System.Math.Abs(value) - (degrees == "" ? 0d : double.Parse(degrees, cul))) * 60d).ToString(cul);
                double minutesValue = minutes == "" ? 0d : double.Parse(minutes, cul);
                string seconds = ((minutesValue - System.Math.Floor(minutesValue)) * 60d).ToString(cul);
                if (value < 0d) {
                    degrees = (0d - (degrees == "" ? 0d : double.Parse(degrees, cul))).ToString(cul);
                }
                string[] parts = new string[6];
                // The d2 format pads to at least two digits, so 5 becomes "05" and 123 stays
                // "123".
                parts[0] = ((int)(degrees == "" ? 0d : double.Parse(degrees, cul))).ToString("d2", cul);
                parts[1] = "°";
                parts[2] = ((int)minutesValue).ToString("d2", cul);
                parts[3] = "'";
                parts[4] = ((int)(seconds == "" ? 0d : double.Parse(seconds, cul))).ToString("d2", cul);
                parts[5] = "\"";
                return string.Concat(parts);
            } catch (System.Exception ex) {
                ShowError(ex, "__main_gps2degrees");
                return "";
            }
        }
    }
}
