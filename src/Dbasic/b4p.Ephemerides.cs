/*
 * Computes and displays astronomical values on the main form: an ephemeris table for one instant,
 * location settings saved from a dialog, a halt of the timer-driven moon display, and a
 * time-until-transit figure. The methods share state through string fields of the partial class:
 * calculation calls such as __main_jupiterposition and __main_riseset fill fields like
 * var__main_raz and var__main_dez, and the display code reads them. Numbers are kept as
 * culture-formatted strings and parsed when used, with an empty string read as zero. Each method
 * catches any exception, passes it to ShowError with its own name and returns an empty string.
 */
using System;
using Dbasic.EnhancedControls;
namespace Dbasic
{
	public partial class b4p
	{
		
		/// <summary>
		/// Runs the calculation chain for the instant var__main_x (a tick count as a string), then
		/// rebuilds __main_lv1 as a two-column Parameter/Value table. The calculation calls must
		/// come before the table code, because the rows read the fields those calls set.
		/// </summary>
		private string __main_jupiterephem(string var__main_x)
		{
			
			string var__main_maxelevation="";
			
			string result;
			try
			{
				
				// Puts the shared mode fields into single-instant mode and disables the details
				// menu item before any recalculation.
				var__main_monthly = "false";
				var__main_mode = "now";
				__main_mnuephemdetails.Enabled = bool.Parse("false".ToLower(cul));
				// Order matters: the Julian date feeds the Sun position, which is computed before
				// the planet's position and the physical, azimuth and rise/set steps that use
				// var__main_raz and var__main_dez.
				__main_juliandate(var__main_x);
				__main_sunposition();
				__main_jupiterposition();
				__main_physephem("5", var__main_raz, var__main_dez);
				__main_azimuth(var__main_raz, var__main_dez);
				__main_riseset(var__main_raz, var__main_dez, "0", "50");
				// Maximum elevation is built from gb and dez, each scaled by var__main_rad. The
				// branch on the sign of gb mirrors the formula for the two hemispheres.
				if ((var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul)) > 0d)
				{
					// Example: gb*rad = 50 and dez*rad = 20 give 90 - 50 + 20 = 60.
					var__main_maxelevation = (90d - (var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) + (var__main_dez == "" ? 0d : double.Parse(var__main_dez, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul);
				}
				else
				{
					// Example: gb*rad = -30 and dez*rad = 20 give -30 - 20 + 90 = 40.
					var__main_maxelevation = ((var__main_gb == "" ? 0d : double.Parse(var__main_gb, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) - (var__main_dez == "" ? 0d : double.Parse(var__main_dez, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) + 90d).ToString(cul);
				}
				// Results above 90 are folded back, so 100 becomes 180 - 100 = 80.
				if ((var__main_maxelevation == "" ? 0d : double.Parse(var__main_maxelevation, cul)) > 90d)
				{
					var__main_maxelevation = (180d - (var__main_maxelevation == "" ? 0d : double.Parse(var__main_maxelevation, cul))).ToString(cul);
				}
				
				__main_lv2.Visible = bool.Parse("false".ToLower(cul));
				__main_lv1.Visible = bool.Parse("true".ToLower(cul));
				
				// The table is cleared and its columns rebuilt on every call. The Parameter column
				// is 128 wide when cPPC is "true" and 122 otherwise.
				__main_lv1.Clear();
				if (cPPC == "true")
				{
					__main_lv1.AddColumn("Parameter", 128, 0, bool.Parse("false".ToLower(cul)));
				}
				else
				{
					__main_lv1.AddColumn("Parameter", 122, 0, bool.Parse("false".ToLower(cul)));
				}
				__main_lv1.AddColumn("Value", 95, 1, bool.Parse("false".ToLower(cul)));
				((string[])var__main_data)[0] = "Date";
				((string[])var__main_data)[1] = new DateTime((long)(var__main_x == "" ? 0d : double.Parse(var__main_x, cul))).ToString(dateFormat, cul);
				// var__main_x is parsed as a double and truncated to a long tick count, so an
				// empty x shows the DateTime for tick 0.
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Time";
				((string[])var__main_data)[1] = new DateTime((long)(var__main_x == "" ? 0d : double.Parse(var__main_x, cul))).ToString(timeFormat, cul) + " (" + ((var__main_zt == "" ? 0d : double.Parse(var__main_zt, cul)) + (var__main_sv == "" ? 0d : double.Parse(var__main_sv, cul))).ToString(cul) + "H)";
				// The time row adds the sum of var__main_zt and var__main_sv in hours, for example
				// 1 + 1 shows "(2H)".
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "";
				((string[])var__main_data)[1] = "";
				// Empty row used as a visual spacer between the date block and the computed
				// values.
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Right Ascension";
				((string[])var__main_data)[1] = __main_degreera(((var__main_raz == "" ? 0d : double.Parse(var__main_raz, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul));
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Declination";
				((string[])var__main_data)[1] = __main_degreede(((var__main_dez == "" ? 0d : double.Parse(var__main_dez, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(cul));
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Visual magnitude";
				((string[])var__main_data)[1] = (var__main_mv == "" ? 0d : double.Parse(var__main_mv, cul)).ToString("n2", cul);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Apparent size";
				((string[])var__main_data)[1] = ((var__main_sd == "" ? 0d : double.Parse(var__main_sd, cul)).ToString("n1", cul)) + '"'.ToString(cul);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Heliocentric longitude";
				((string[])var__main_data)[1] = (((var__main_l_p == "" ? 0d : double.Parse(var__main_l_p, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString("n2", cul)) + '°'.ToString(cul);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Distance to Earth";
				((string[])var__main_data)[1] = ((var__main_re == "" ? 0d : double.Parse(var__main_re, cul)).ToString("n5", cul)) + " AU";
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Distance to Sun";
				((string[])var__main_data)[1] = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p, cul)).ToString("n5", cul)) + " AU";
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Light time to Earth";
				((string[])var__main_data)[1] = __main_degreetimehhmm(((var__main_re == "" ? 0d : double.Parse(var__main_re, cul)) / 173.14463348442 * (var__main_pi2 == "" ? 0d : double.Parse(var__main_pi2, cul))).ToString(cul));
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Phase";
				((string[])var__main_data)[1] = (((var__main_ph == "" ? 0d : double.Parse(var__main_ph, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString("n2", cul)) + '°'.ToString(cul);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Elongation";
				((string[])var__main_data)[1] = (((var__main_el == "" ? 0d : double.Parse(var__main_el, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString("n2", cul)) + '°'.ToString(cul);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Rotation axis";
				((string[])var__main_data)[1] = (((var__main_rot == "" ? 0d : double.Parse(var__main_rot, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString("n2", cul)) + '°'.ToString(cul);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Central meridian";
				((string[])var__main_data)[1] = (((var__main_cm == "" ? 0d : double.Parse(var__main_cm, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString("n2", cul)) + '°'.ToString(cul);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Central latitude";
				((string[])var__main_data)[1] = (((var__main_pde == "" ? 0d : double.Parse(var__main_pde, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString("n2", cul)) + '°'.ToString(cul);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Rise";
				((string[])var__main_data)[1] = __main_hours2hhmm(var__main_lrt);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Set";
				((string[])var__main_data)[1] = __main_hours2hhmm(var__main_lst);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Azimuth";
				((string[])var__main_data)[1] = (((var__main_az == "" ? 0d : double.Parse(var__main_az, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString("n2", cul)) + '°'.ToString(cul);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Altitude";
				((string[])var__main_data)[1] = (((var__main_ho == "" ? 0d : double.Parse(var__main_ho, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString("n2", cul)) + '°'.ToString(cul);
				__main_lv1.AddRow(((string[])var__main_data));
				((string[])var__main_data)[0] = "Maximum elevation";
				((string[])var__main_data)[1] = ((var__main_maxelevation == "" ? 0d : double.Parse(var__main_maxelevation, cul)).ToString("n2", cul)) + '°'.ToString(cul);
				__main_lv1.AddRow(((string[])var__main_data));
				// The method's output is the table itself; the return value is always empty.
				result = "";
			}
			catch (Exception ex)
			{
				// A parse failure from any non-numeric field lands here, so the table can be left
				// partly filled.
				ShowError(ex, "__main_jupiterephem");
				result = "";
			}
			
			return result;
		}
		/// <summary>
		/// Copies the dialog's thirteen inputs into var__main_loc, indexes 0 to 12, then recomputes
		/// the location from that array.
		/// </summary>
		private string __main_frmgmlocation_close()
		{
			
			string result;
			try
			{
				
				((string[])var__main_loc)[0] = __main_cmbgmew.SelectedIndex.ToString(cul);
				((string[])var__main_loc)[1] = __main_numlondeg.Value.ToString(cul);
				((string[])var__main_loc)[2] = __main_numlonmin.Value.ToString(cul);
				((string[])var__main_loc)[3] = __main_numlonsec.Value.ToString(cul);
				((string[])var__main_loc)[4] = __main_cmbgmns.SelectedIndex.ToString(cul);
				((string[])var__main_loc)[5] = __main_numlatdeg.Value.ToString(cul);
				((string[])var__main_loc)[6] = __main_numlatmin.Value.ToString(cul);
				((string[])var__main_loc)[7] = __main_numlatsec.Value.ToString(cul);
				((string[])var__main_loc)[8] = __main_txtzt.Text;
				((string[])var__main_loc)[9] = __main_numsv.Value.ToString(cul);
				((string[])var__main_loc)[10] = __main_cmbgmincrement.SelectedIndex.ToString(cul);
				((string[])var__main_loc)[11] = __main_cmbgminterval.SelectedIndex.ToString(cul);
				((string[])var__main_loc)[12] = __main_numgmgrs.Value.ToString(cul);
				// Called only after every slot of var__main_loc has been refreshed. Combo boxes
				// are stored by SelectedIndex, not by their text, and the zone text box is stored
				// as raw text.
				__main_computelocation();
				result = "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "__main_frmgmlocation_close");
				result = "";
			}
			
			return result;
		}
		/// <summary>
		/// Halts the timer and redraws the moon positions for the present moment.
		/// </summary>
		private string __main_buttstop_click()
		{
			
			string result;
			try
			{
				
				// Moves __main_labanime to the stop button's horizontal position.
				__main_labanime.Left = __main_buttstop.Left;
				__main_timer1.Enabled = bool.Parse("false".ToLower(cul));
				// var__main_stepdate is reset to now, in ticks, so the displayed step date matches
				// the redrawn positions.
				var__main_stepdate = System.DateTime.Now.Ticks.ToString(cul);
				// The Julian date must be set before __main_galilean runs, and
				// __main_plotmoonorbits draws around the stored origin var__main_x0, var__main_y0.
				__main_juliandate(System.DateTime.Now.Ticks.ToString(cul));
				__main_galilean();
				__main_plotmoonorbits(var__main_x0, var__main_y0);
				result = "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "__main_buttstop_click");
				result = "";
			}
			
			return result;
		}
		/// <summary>
		/// Returns, as hh:mm text, the time until the longitude in var__main_grs reaches the
		/// longitude given in var__main_c.
		/// </summary>
		private string __main_nextgrstransit(string var__main_c)
		{
			
			string var__main_delta="";
			
			string result;
			try
			{
				
				// The signed difference grs - c is passed through __main_ang before it is scaled.
				var__main_delta = __main_ang(((var__main_grs == "" ? 0d : double.Parse(var__main_grs, cul)) - (var__main_c == "" ? 0d : double.Parse(var__main_c, cul))).ToString(cul));
				// The absolute difference is multiplied by 0.413538021. For example, a difference
				// of 60 gives about 24.8124.
				var__main_delta = (System.Math.Abs(var__main_delta == "" ? 0d : double.Parse(var__main_delta, cul)) * 0.413538021).ToString(cul);
				// Dividing by 15 gives hours, so 24.8124 becomes about 1.654 hours, which is
				// formatted by __main_hours2hhmm.
				result = __main_hours2hhmm(((var__main_delta == "" ? 0d : double.Parse(var__main_delta, cul)) / 15d).ToString(cul));
			}
			catch (Exception ex)
			{
				ShowError(ex, "__main_nextgrstransit");
				result = "";
			}
			
			return result;
		}
	}
}
