/*
 * Computes and animates the positions of four moons around Jupiter for a form, and converts angles
 * and hours into display strings. Every value is kept as a culture-formatted string in shared
 * fields and reparsed with ParseOrZero at each use. The timer, the Next and Pause buttons and the
 * view buttons all change shared state and then call __main_plotmoonorbits. On each tick,
 * __main_timer1_tick advances var__main_stepdate, passes it to __main_juliandate and then runs
 * __main_galilean, which fills the shared arrays that the plot reads. The helpers __main_ang,
 * __main_hrs and __main_pai wrap a value into a fixed range with floor division.
 */
namespace Dbasic {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Dbasic.EnhancedControls;
    
    public partial class b4p {

        /// <summary>
        /// Splits decimal hours into an "hh:mm" string: the integer part gives the hours, and the
        /// fraction times 59.9999 gives the minutes, truncated by the int cast. For example, "3.26"
        /// gives hh 3, then 0.26 * 59.9999 ≈ 15.6, so the result is "03:15". On an exception the
        /// error is shown and "" is returned.
        /// </summary>
        private string __main_hours2hhmm(string var__main_x) {
            string var__main_hh = "";
            string var__main_sec = "";
            string var__main_mm = "";
            string var__main_rval = "";
            try {
                // Math.Floor rounds negative input downward, so "-1.5" gives hours -2 and a
                // positive fraction of 0.5.
                var__main_hh = (Math.Floor(ParseOrZero(var__main_x))).ToString(cul);
                var__main_sec = (((ParseOrZero(var__main_x) - ParseOrZero(var__main_hh)) * 59.9999)).ToString(cul);
                var__main_rval = ((int)ParseOrZero(var__main_hh)).ToString("d2", cul);
                var__main_mm = ((int)ParseOrZero(var__main_sec)).ToString("d2", cul);
                return (var__main_rval + (":" + var__main_mm));
            }
            catch (Exception e) {
                ShowError(e, "__main_hours2hhmm");
                return "";
            }
        }

        /// <summary>
        /// Switches the view to orbit mode by disabling the five view buttons, setting
        /// var__main_orbit to "true" and redrawing at the stored origin var__main_x0, var__main_y0.
        /// </summary>
        private string __main_buttgmorbit_click() {
            try {
                __main_buttgmbin.Enabled = bool.Parse("false".ToLower(cul));
                __main_buttgmref.Enabled = bool.Parse("false".ToLower(cul));
                __main_buttgmcas.Enabled = bool.Parse("false".ToLower(cul));
                __main_buttgmnew.Enabled = bool.Parse("false".ToLower(cul));
                __main_buttgmtilt.Enabled = bool.Parse("false".ToLower(cul));
                var__main_orbit = "true";
                __main_plotmoonorbits(var__main_x0, var__main_y0);
                return "";
            }
            catch (Exception e) {
                ShowError(e, "__main_buttgmorbit_click");
                return "";
            }
        }

        private string __main_ni_click() {
            try {
                __main_frmgalilean.show();
                return "";
            }
            catch (Exception e) {
                ShowError(e, "__main_ni_click");
                return "";
            }
        }

        /// <summary>
        /// Runs once per timer interval while __main_timer1 is enabled. The sign of
        /// var__main_interval sets the direction of time, so a negative interval steps backward.
        /// </summary>
        private string __main_timer1_tick() {
            try {
                var__main_stepdate = ((ParseOrZero(var__main_stepdate) + ParseOrZero(var__main_interval))).ToString(cul);
                // The date must be updated before __main_galilean runs, and __main_galilean must
                // run before the plot, because each step reads the shared state written by the
                // step before it.
                __main_juliandate(var__main_stepdate);
                __main_galilean();
                __main_plotmoonorbits(var__main_x0, var__main_y0);
                return "";
            }
            catch (Exception e) {
                ShowError(e, "__main_timer1_tick");
                return "";
            }
        }

        /// <summary>
        /// Works out the position of each of the four moons for the current var__main_jd. It writes
        /// angles into var__main_uj[1..4], radial distances into var__main_rd[1..4], projected
        /// coordinates into var__main_jx and var__main_jy, and a scaled distance into var__main_ji.
        /// Index 0 of each array is never written.
        /// </summary>
        private string __main_galilean() {
            string var__main_r3 = "";
            string var__main_t = "";
            string var__main_x = "";
            string var__main_M = "";
            string var__main_V = "";
            string var__main_C = "";
            string var__main_xg = "";
            string var__main_r4 = "";
            string var__main_r1 = "";
            string var__main_r2 = "";
            string var__main_r = "";
            string var__main_L = "";
            string var__main_P = "";
            string var__main_L5 = "";
            string var__main_L4 = "";
            string var__main_phi = "";
            string var__main_r5 = "";
            string var__main_ov = "";
            double toNum;
            double varStep;
            try {
                // These three routines run before the shared fields var__main_re, var__main_r_sun
                // and var__main_pde are read below.
                __main_sunposition();
                __main_jupiterposition();
                __main_physephem("5", var__main_raz, var__main_dez);
                var__main_t = (((ParseOrZero(var__main_jd) - 2451545.0 + 0.00074074) / 36525.0)).ToString(cul);
                // var__main_L5 is the day count from the fixed epoch, reduced by a correction
                // taken from var__main_re.
                var__main_L5 = ((ParseOrZero(var__main_jd) - 2451545.0 - (ParseOrZero(var__main_re) / 173.14463348442))).ToString(cul);
                var__main_L4 = (((172.74 + 0.00111588 * ParseOrZero(var__main_L5)) / ParseOrZero(var__main_rad))).ToString(cul);
                // var__main_P and var__main_ov are used twice. Their first difference becomes
                // var__main_V, and after both are recomputed their second difference becomes
                // var__main_M.
                var__main_P = (((181.979801 + 58519.2130302 * ParseOrZero(var__main_t) + 0.0003106 * ParseOrZero(var__main_t) * ParseOrZero(var__main_t) + 1.5E-08 * ParseOrZero(var__main_t) * ParseOrZero(var__main_t) * ParseOrZero(var__main_t)) / ParseOrZero(var__main_rad))).ToString(cul);
                var__main_ov = (((131.563707 + 1.4022188 * ParseOrZero(var__main_t) - 0.00107337 * ParseOrZero(var__main_t) * ParseOrZero(var__main_t) - 5.315E-06 * ParseOrZero(var__main_t) * ParseOrZero(var__main_t) * ParseOrZero(var__main_t)) / ParseOrZero(var__main_rad))).ToString(cul);
                var__main_V = ((ParseOrZero(var__main_P) - ParseOrZero(var__main_ov))).ToString(cul);
                var__main_P = (((34.351484 + 3036.3027889 * ParseOrZero(var__main_t) + 0.00022374 * ParseOrZero(var__main_t) * ParseOrZero(var__main_t) + 2.5E-08 * ParseOrZero(var__main_t) * ParseOrZero(var__main_t) * ParseOrZero(var__main_t)) / ParseOrZero(var__main_rad))).ToString(cul);
                var__main_ov = (((14.331309 + 1.6126668 * ParseOrZero(var__main_t) + 0.00103127 * ParseOrZero(var__main_t) * ParseOrZero(var__main_t) - 4.569E-06 * ParseOrZero(var__main_t) * ParseOrZero(var__main_t) * ParseOrZero(var__main_t)) / ParseOrZero(var__main_rad))).ToString(cul);
                var__main_M = ((ParseOrZero(var__main_P) - ParseOrZero(var__main_ov))).ToString(cul);
                var__main_L = (((66.115 + 0.9025179 * ParseOrZero(var__main_L5) - 0.329 * Math.Sin(ParseOrZero(var__main_L4))) / ParseOrZero(var__main_rad))).ToString(cul);
                var__main_C = (((1.915 * Math.Sin(ParseOrZero(var__main_V)) + 0.02 * Math.Sin(2.0 * ParseOrZero(var__main_V))) / ParseOrZero(var__main_rad))).ToString(cul);
                var__main_xg = (((5.555 * Math.Sin(ParseOrZero(var__main_M)) + 0.168 * Math.Sin(2.0 * ParseOrZero(var__main_M))) / ParseOrZero(var__main_rad))).ToString(cul);
                // If the argument of the arcsine falls outside [-1, 1], Math.Asin returns NaN
                // rather than throwing, and that NaN carries into every result below.
                var__main_phi = (Math.Asin((ParseOrZero(var__main_r_sun) / ParseOrZero(var__main_re)) * Math.Sin(ParseOrZero(var__main_L) + ParseOrZero(var__main_C) - ParseOrZero(var__main_xg)))).ToString(cul);
                // Each degree-based term is divided by var__main_rad before it reaches Math.Sin.
                // The angles var__main_r5 to var__main_r2 include the phi - xg correction, while
                // var__main_r1 and var__main_r do not, because they only feed the small periodic
                // terms further down.
                var__main_r5 = ((163.8067 / ParseOrZero(var__main_rad) + 203.4058643 / ParseOrZero(var__main_rad) * ParseOrZero(var__main_L5) + ParseOrZero(var__main_phi) - ParseOrZero(var__main_xg))).ToString(cul);
                var__main_r4 = ((358.4108 / ParseOrZero(var__main_rad) + 101.2916334 / ParseOrZero(var__main_rad) * ParseOrZero(var__main_L5) + ParseOrZero(var__main_phi) - ParseOrZero(var__main_xg))).ToString(cul);
                var__main_r3 = ((5.7129 / ParseOrZero(var__main_rad) + 50.2345179 / ParseOrZero(var__main_rad) * ParseOrZero(var__main_L5) + ParseOrZero(var__main_phi) - ParseOrZero(var__main_xg))).ToString(cul);
                var__main_r2 = ((224.8151 / ParseOrZero(var__main_rad) + 21.4879801 / ParseOrZero(var__main_rad) * ParseOrZero(var__main_L5) + ParseOrZero(var__main_phi) - ParseOrZero(var__main_xg))).ToString(cul);
                var__main_r1 = ((331.18 / ParseOrZero(var__main_rad) + 50.310482 / ParseOrZero(var__main_rad) * ParseOrZero(var__main_L5))).ToString(cul);
                var__main_r = ((87.4 / ParseOrZero(var__main_rad) + 21.569231 / ParseOrZero(var__main_rad) * ParseOrZero(var__main_L5))).ToString(cul);
                ((string[])(var__main_uj))[1] = ((ParseOrZero(var__main_r5) + 0.473 / ParseOrZero(var__main_rad) * Math.Sin(2.0 * (ParseOrZero(var__main_r5) - ParseOrZero(var__main_r4))))).ToString(cul);
                ((string[])(var__main_uj))[2] = ((ParseOrZero(var__main_r4) + 1.065 / ParseOrZero(var__main_rad) * Math.Sin(2.0 * (ParseOrZero(var__main_r4) - ParseOrZero(var__main_r3))))).ToString(cul);
                ((string[])(var__main_uj))[3] = ((ParseOrZero(var__main_r3) + 0.165 / ParseOrZero(var__main_rad) * Math.Sin(ParseOrZero(var__main_r1)))).ToString(cul);
                ((string[])(var__main_uj))[4] = ((ParseOrZero(var__main_r2) + 0.841 / ParseOrZero(var__main_rad) * Math.Sin(ParseOrZero(var__main_r)))).ToString(cul);
                ((string[])(var__main_rd))[1] = ((5.9073 - 0.0244 * Math.Cos(2.0 * (ParseOrZero(var__main_r5) - ParseOrZero(var__main_r4))))).ToString(cul);
                ((string[])(var__main_rd))[2] = ((9.3991 - 0.0882 * Math.Cos(2.0 * (ParseOrZero(var__main_r4) - ParseOrZero(var__main_r3))))).ToString(cul);
                ((string[])(var__main_rd))[3] = ((14.9924 - 0.0216 * Math.Cos(ParseOrZero(var__main_r1)))).ToString(cul);
                ((string[])(var__main_rd))[4] = ((26.3699 - 0.1935 * Math.Cos(ParseOrZero(var__main_r)))).ToString(cul);
                // The loop keeps the string index var__main_x in step with the double counter
                // varStep, so it runs exactly for indices 1, 2, 3 and 4.
                var__main_x = "1";
                toNum = 4.0;
                varStep = double.Parse(var__main_x, cul);
                while (varStep <= toNum) {
                    ((string[])(var__main_jy))[(int)(ParseOrZero(var__main_x))] = ((0.0 - ParseOrZero(((string[])(var__main_rd))[(int)(ParseOrZero(var__main_x))]) * Math.Cos(ParseOrZero(((string[])(var__main_uj))[(int)(ParseOrZero(var__main_x))])) * Math.Sin(ParseOrZero(var__main_pde)))).ToString(cul);
                    ((string[])(var__main_jx))[(int)(ParseOrZero(var__main_x))] = ((ParseOrZero(((string[])(var__main_rd))[(int)(ParseOrZero(var__main_x))]) * Math.Sin(ParseOrZero(((string[])(var__main_uj))[(int)(ParseOrZero(var__main_x))])))).ToString(cul);
                    ((string[])(var__main_ji))[(int)(ParseOrZero(var__main_x))] = ((ParseOrZero(((string[])(var__main_rd))[(int)(ParseOrZero(var__main_x))]) * 71492.5)).ToString(cul);
                    // The counter is advanced before var__main_x is rewritten, so the string index
                    // used in the next pass matches varStep.
                    varStep = varStep + 1.0;
                    var__main_x = varStep.ToString(cul);
                }
                return "";
            }
            catch (Exception e) {
                ShowError(e, "__main_galilean");
                return "";
            }
        }

        /// <summary>
        /// Wraps a value into the range from 0 up to var__main_pi2 using floor division. Because
        /// Math.Floor is used rather than truncation, negative inputs also land in range.
        /// </summary>
        private string __main_pai(string var__main_x) {
            try {
                return ((ParseOrZero(var__main_x) - Math.Floor((ParseOrZero(var__main_x) / ParseOrZero(var__main_pi2))) * ParseOrZero(var__main_pi2))).ToString(cul);
            }
            catch (Exception e) {
                ShowError(e, "__main_pai");
                return "";
            }
        }

        /// <summary>
        /// Makes the interval positive so that the timer steps forward, moves var__main_labanime
        /// under this button as a marker, and starts the timer.
        /// </summary>
        private string __main_buttnext_click() {
            try {
                __main_labanime.Left = __main_buttnext.Left;
                var__main_interval = (Math.Abs(ParseOrZero(var__main_interval))).ToString(cul);
                __main_timer1.Enabled = bool.Parse("true".ToLower(cul));
                return "";
            }
            catch (Exception e) {
                ShowError(e, "__main_buttnext_click");
                return "";
            }
        }

        /// <summary>
        /// Handles the form's close request. If the info text box is showing, it is hidden and
        /// cancelClose is set so the form stays open. Otherwise the whole program exits.
        /// </summary>
        private string __main_frmgalilean_close() {
            try {
                if ((__main_txtgminfo.Visible.ToString(cul).ToLower(cul) == "true".ToLower(cul))) {
                    __main_txtgminfo.Visible = bool.Parse("false".ToLower(cul));
                    __main_frmgalilean.cancelClose = true;
                    return "";
                }
                else {
                    __main_exitprogram();
                    return "";
                }
            }
            catch (Exception e) {
                ShowError(e, "__main_frmgalilean_close");
                return "";
            }
        }

        /// <summary>
        /// Stops the animation by disabling the timer and moves the marker label under the Pause
        /// button. The step date stays where it is, so pressing Next resumes from that point.
        /// </summary>
        private string __main_buttpause_click() {
            try {
                __main_labanime.Left = __main_buttpause.Left;
                __main_timer1.Enabled = bool.Parse("false".ToLower(cul));
                return "";
            }
            catch (Exception e) {
                ShowError(e, "__main_buttpause_click");
                return "";
            }
        }

        /// <summary>
        /// Converts degrees into an "hhHmmMssS" right ascension string: divide by 15, take the
        /// floor for hours, then scale the fraction by 59.9999 for minutes and again for seconds.
        /// For example, "95" gives 6.3333, so the hours are 6, the minutes value is 19.99997,
        /// giving 19, and the seconds value is 59.998, giving 59, for "06h19m59s".
        /// </summary>
        private string __main_degreera(string var__main_x) {
            string var__main_hh = "";
            string var__main_mm = "";
            // This local var__main_re shadows the shared field of the same name that
            // __main_galilean reads, so it leaves that field unchanged.
            string var__main_re = "";
            string var__main_sec = "";
            string var__main_rval = "";
            try {
                var__main_re = ((ParseOrZero(var__main_x) / 15.0)).ToString(cul);
                var__main_hh = (Math.Floor(ParseOrZero(var__main_re))).ToString(cul);
                var__main_sec = (((ParseOrZero(var__main_re) - ParseOrZero(var__main_hh)) * 59.9999)).ToString(cul);
                var__main_mm = ((((ParseOrZero(var__main_sec) - Math.Floor(ParseOrZero(var__main_sec)))) * 59.9999)).ToString(cul);
                var__main_rval = string.Concat(new string[6] {"" + (((int)ParseOrZero(var__main_hh)).ToString("d2", cul)), "h", "" + (((int)ParseOrZero(var__main_sec)).ToString("d2", cul)), "m", "" + (((int)ParseOrZero(var__main_mm)).ToString("d2", cul)), "s"});
                return var__main_rval;
            }
            catch (Exception e) {
                ShowError(e, "__main_degreera");
                return "";
            }
        }

        /// <summary>
        /// Wraps degrees into [0, 360): "725" gives 725 - 2*360 = 5, and "-30" gives Floor(-0.083)
        /// = -1, so the result is 330.
        /// </summary>
        private string __main_ang(string var__main_x) {
            try {
                return ((ParseOrZero(var__main_x) - Math.Floor((ParseOrZero(var__main_x) / 360.0)) * 360.0)).ToString(cul);
            }
            catch (Exception e) {
                ShowError(e, "__main_ang");
                return "";
            }
        }

        /// <summary>
        /// Wraps hours into [0, 24): "25.5" gives 1.5, and "-2" gives 22.
        /// </summary>
        private string __main_hrs(string var__main_x) {
            try {
                return ((ParseOrZero(var__main_x) - Math.Floor((ParseOrZero(var__main_x) / 24.0)) * 24.0)).ToString(cul);
            }
            catch (Exception e) {
                ShowError(e, "__main_hrs");
                return "";
            }
        }

        /// <summary>
        /// Toggles var__main_pag and redraws. A value of "true" in any letter case becomes "false",
        /// and any other value, including "", becomes "true".
        /// </summary>
        private string __main_buttgmtilt_click() {
            try {
                var__main_pag = (!(var__main_pag.ToLower(cul) == "true")).ToString(cul).ToLower(cul);
                __main_plotmoonorbits(var__main_x0, var__main_y0);
                return "";
            }
            catch (Exception e) {
                ShowError(e, "__main_buttgmtilt_click");
                return "";
            }
        }

        /// <summary>
        /// Selects orientation "2", moves var__main_laboptic under this button as a marker, and
        /// redraws with the new orientation.
        /// </summary>
        private string __main_buttgmnew_click() {
            try {
                __main_laboptic.Left = __main_buttgmnew.Left;
                var__main_orient = "2";
                __main_plotmoonorbits(var__main_x0, var__main_y0);
                return "";
            }
            catch (Exception e) {
                ShowError(e, "__main_buttgmnew_click");
                return "";
            }
        }

        /// <summary>
        /// The map is drawn before the form is shown, so the form opens with current content.
        /// </summary>
        private string __main_mnugmchart_click() {
            try {
                __main_drawjupitermap();
                __main_frmgmmap.show();
                return "";
            }
            catch (Exception e) {
                ShowError(e, "__main_mnugmchart_click");
                return "";
            }
        }

        /// <summary>
        /// Builds a query for a sky-survey image at the current position and opens it in the
        /// browser stored in var__main_browser.
        /// </summary>
        private string __main_mnugmdss_click() {
            string var__main_myshellcmd = "";
            string var__main_yr2000 = "";
            try {
                // The fractional year adds the day of the year divided by 365 to the year. For
                // example, day 73 gives year + 0.200, formatted to three decimals.
                var__main_yr2000 = (DateTime.Now.Year + DateTime.Now.DayOfYear / 365.0).ToString("f3", cul);
                // Multiplying var__main_raz and var__main_dez by var__main_rad gives the numeric
                // position values. These are formatted with cul and joined by a comma.
                var__main_myshellcmd = ("" + ("http://skyview.gsfc.nasa.gov/cgi-bin/images?Survey=DSS2IR&Equinox=" + (var__main_yr2000
                            + ("&Position=" + (((ParseOrZero(var__main_raz) * ParseOrZero(var__main_rad))).ToString(cul) + ("," + (((ParseOrZero(var__main_dez) * ParseOrZero(var__main_rad))).ToString(cul) + "&Resolver=SIMBAD&Return=GIF&Size=3&Pixels=240,240&Scaling=linear&Rotation=0&Projection=Tan&lut=Grays")))))));
                Other.Shell(var__main_browser, var__main_myshellcmd);
                return "";
            }
            catch (Exception e) {
                ShowError(e, "__main_mnugmdss_click");
                return "";
            }
        }
    }
}
