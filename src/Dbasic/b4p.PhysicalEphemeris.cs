/*
 * Astronomical calculations and menu, tap and timer handlers of the b4p form. Every number passes
 * as a string formatted and parsed with cul, and an empty string counts as 0. planetphysdata works
 * from the r_p, b_p, l_p, r_sun and l_sun fields and stores re, geo_b, geo_l, sd, ph and el in
 * shared fields; physephem then reads re and jd to set rot, pde and cm; atnq is the arctangent
 * with quadrant handling that both use. jddatetime turns a Julian date into date and time text,
 * and the handlers start ephemeris and plot routines from DateTime.Now.Ticks. Each method catches
 * its exceptions, reports them through ShowError and returns an empty string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Dbasic.EnhancedControls;

namespace Dbasic 
{
	public partial class b4p
	 {
/// <summary>
/// Splits a Julian date into calendar day, month, year and hour of day, then formats them by modus.
/// Trace for jdt "2451545": whole 2451545 and fraction 0.5, centuries 15, gregorian 2451558,
/// shifted 2453082, years 6715, yeardays 2452653, months 14, so month 1, year 2000, day 1 and
/// daytime 12 hours.
/// </summary>
private string  __main_jddatetime(string var__main_jdt, string var__main_modus)
{
string var__main_yeardays="";
string var__main_whole="";
string var__main_months="";
string var__main_fraction="";
string var__main_daytime="";
string var__main_centuries="";
string var__main_gregorian="";
string var__main_shifted="";
string var__main_month="";
string var__main_years="";
string var__main_days="";
string var__main_year="";
string var__main_day="";
bool var__main_break;
string var__dBasicSwitch;
try {
// Adding 0.5 moves the day boundary from noon to midnight, so the fraction split off below is the
// time since midnight.
var__main_days=(((var__main_jdt=="")?0:double.Parse(var__main_jdt, cul))+0.5).ToString(cul);
var__main_whole=Math.Floor(((var__main_days=="")?0:double.Parse(var__main_days, cul))).ToString(cul);
var__main_fraction=(((var__main_days=="")?0:double.Parse(var__main_days, cul))-((var__main_whole=="")?0:double.Parse(var__main_whole, cul))).ToString(cul);
// From whole day 2299161 upward, a correction of one day per century, less one per fourth century,
// is added; lower day numbers are used unchanged by the branch below.
if ((((var__main_whole=="")?0:double.Parse(var__main_whole, cul))>=2299161)) {
var__main_centuries=Math.Floor(((((var__main_whole=="")?0:double.Parse(var__main_whole, cul))-1.86721625E+06)/36524.25)).ToString(cul);
var__main_gregorian=(((var__main_whole=="")?0:double.Parse(var__main_whole, cul))+1+((var__main_centuries=="")?0:double.Parse(var__main_centuries, cul))-Math.Floor((((var__main_centuries=="")?0:double.Parse(var__main_centuries, cul))/4))).ToString(cul);
}
if ((((var__main_whole=="")?0:double.Parse(var__main_whole, cul))<2299161))
{var__main_gregorian=var__main_whole;}
// Every later step works from this value shifted by 1524 days, not from whole.
var__main_shifted=(((var__main_gregorian=="")?0:double.Parse(var__main_gregorian, cul))+1524).ToString(cul);
var__main_years=Math.Floor(((((var__main_shifted=="")?0:double.Parse(var__main_shifted, cul))-122.1)/365.25)).ToString(cul);
var__main_yeardays=Math.Floor((365.25*((var__main_years=="")?0:double.Parse(var__main_years, cul)))).ToString(cul);
// months counts 30.6001-day steps into the year; the later branches turn values 4 to 13 into
// months 3 to 12 and values 14 and 15 into months 1 and 2 of the next year.
var__main_months=Math.Floor(((((var__main_shifted=="")?0:double.Parse(var__main_shifted, cul))-((var__main_yeardays=="")?0:double.Parse(var__main_yeardays, cul)))/30.6001)).ToString(cul);
var__main_daytime=(((var__main_shifted=="")?0:double.Parse(var__main_shifted, cul))-((var__main_yeardays=="")?0:double.Parse(var__main_yeardays, cul))-Math.Floor((30.6001*((var__main_months=="")?0:double.Parse(var__main_months, cul))))+((var__main_fraction=="")?0:double.Parse(var__main_fraction, cul))).ToString(cul);
// For months up to 13 the year is years minus 4716; above 13 it is one more, which is why the two
// branches use 4716 and 4715.
if (((var__main_months=="")?0:double.Parse(var__main_months, cul))<=13) {
var__main_month=(((var__main_months=="")?0:double.Parse(var__main_months, cul))-1).ToString(cul);
var__main_year=(((var__main_years=="")?0:double.Parse(var__main_years, cul))-4716).ToString(cul);
}
if (((var__main_months=="")?0:double.Parse(var__main_months, cul))>13) {
var__main_month=(((var__main_months=="")?0:double.Parse(var__main_months, cul))-13).ToString(cul);
var__main_year=(((var__main_years=="")?0:double.Parse(var__main_years, cul))-4715).ToString(cul);
}
// Day is the whole part of daytime; what is left is turned into hours, which hours2hhmm formats.
var__main_day=Math.Floor(((var__main_daytime=="")?0:double.Parse(var__main_daytime, cul))).ToString(cul);
var__main_daytime=((((var__main_daytime=="")?0:double.Parse(var__main_daytime, cul))-((var__main_day=="")?0:double.Parse(var__main_day, cul)))*24).ToString(cul);
var__main_break=false;
var__dBasicSwitch=var__main_modus;
// The loop runs like a switch: modus "1" gives "dd/mm/year  - hh:mm", "2" gives "dd/mm" and "3"
// the time alone. Any other modus leaves the loop at once and "" also leaves after one more pass,
// so both return an empty string.
while (true) {
// Day and month are padded to two digits with "d2"; the year is printed as computed, so it has no
// padding and can be negative.
if (var__dBasicSwitch=="1") return ((int)((var__main_day=="")?0:double.Parse(var__main_day, cul))).ToString("d2", cul) + "/"+((int)((var__main_month=="")?0:double.Parse(var__main_month, cul))).ToString("d2", cul) + "/"+var__main_year+"  - "+__main_hours2hhmm(var__main_daytime);
if (var__dBasicSwitch=="2") return ((int)((var__main_day=="")?0:double.Parse(var__main_day, cul))).ToString("d2", cul) + "/"+((int)((var__main_month=="")?0:double.Parse(var__main_month, cul))).ToString("d2", cul);
if (var__dBasicSwitch=="3") return __main_hours2hhmm(var__main_daytime);
if (var__main_break||!(var__dBasicSwitch=="")) break;
var__dBasicSwitch="0";}
return "";
}
catch (Exception ex) {
ShowError(ex, "__main_jddatetime");return "";}
}

/// <summary>
/// Results are written only to shared fields, and the return value is always empty, so r_p, b_p,
/// l_p, r_sun and l_sun must be set before the call, and physephem, which reads re, must run after
/// it.
/// </summary>
private string  __main_planetphysdata()
{
string var__main_gx="";
string var__main_gy="";
string var__main_gz="";
try {
// gx, gy and gz add the rectangular coordinates built from r_p, b_p and l_p to those built from
// r_sun and l_sun at zero latitude.
var__main_gx=(((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))*Math.Cos((var__main_b_p=="")?0:double.Parse(var__main_b_p, cul))*Math.Cos((var__main_l_p=="")?0:double.Parse(var__main_l_p, cul))+((var__main_r_sun=="")?0:double.Parse(var__main_r_sun, cul))*Math.Cos((var__main_l_sun=="")?0:double.Parse(var__main_l_sun, cul))).ToString(cul);
var__main_gy=(((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))*Math.Cos((var__main_b_p=="")?0:double.Parse(var__main_b_p, cul))*Math.Sin((var__main_l_p=="")?0:double.Parse(var__main_l_p, cul))+((var__main_r_sun=="")?0:double.Parse(var__main_r_sun, cul))*Math.Sin((var__main_l_sun=="")?0:double.Parse(var__main_l_sun, cul))).ToString(cul);

var__main_gz=(((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))*Math.Sin((var__main_b_p=="")?0:double.Parse(var__main_b_p, cul))).ToString(cul);

var__main_re=Math.Sqrt(((var__main_gx=="")?0:double.Parse(var__main_gx, cul))*((var__main_gx=="")?0:double.Parse(var__main_gx, cul))+((var__main_gy=="")?0:double.Parse(var__main_gy, cul))*((var__main_gy=="")?0:double.Parse(var__main_gy, cul))+((var__main_gz=="")?0:double.Parse(var__main_gz, cul))*((var__main_gz=="")?0:double.Parse(var__main_gz, cul))).ToString(cul);

// If re is 0, gz/re gives NaN or infinity rather than an exception, and Asin then returns NaN.
var__main_geo_b=Math.Asin(((var__main_gz=="")?0:double.Parse(var__main_gz, cul))/((var__main_re=="")?0:double.Parse(var__main_re, cul))).ToString(cul);

// atnq takes the numerator first, so this computes the angle of gy over gx in the right quadrant.
// sd is sd0 divided by re, times two.
var__main_geo_l=__main_atnq(var__main_gy, var__main_gx);var__main_sd=(((var__main_sd0=="")?0:double.Parse(var__main_sd0, cul))/((var__main_re=="")?0:double.Parse(var__main_re, cul))*2).ToString(cul);

// Law of cosines: the angle between the sides r_p and re of the triangle whose third side is
// r_sun.
var__main_ph=Math.Acos((((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))*((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))+((var__main_re=="")?0:double.Parse(var__main_re, cul))*((var__main_re=="")?0:double.Parse(var__main_re, cul))-((var__main_r_sun=="")?0:double.Parse(var__main_r_sun, cul))*((var__main_r_sun=="")?0:double.Parse(var__main_r_sun, cul)))/(2*((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))*((var__main_re=="")?0:double.Parse(var__main_re, cul)))).ToString(cul);

// The angle between geo_b, geo_l and the point at zero latitude and longitude l_sun, from the
// cosines of the latitude and longitude differences.
var__main_el=Math.Acos(Math.Cos((var__main_geo_b=="")?0:double.Parse(var__main_geo_b, cul))*Math.Cos(((var__main_geo_l=="")?0:double.Parse(var__main_geo_l, cul))-((var__main_l_sun=="")?0:double.Parse(var__main_l_sun, cul)))).ToString(cul);
return "";
}
catch (Exception ex) {
ShowError(ex, "__main_planetphysdata");return "";}
}

/// <summary>
/// Shows the ephemeris form for the current moment, then disables its own menu item and enables the
/// monthly and update items.
/// </summary>
private string  __main_mnuephemcurrent_click()
{
try {
__main_labephem.Text=" Current Ephemerides [LT]";
__main_frmgalileanephem.show();
__main_lv1.SetRowColor(Color.FromArgb(180, 230, 250), Color.FromArgb(-1));
// The current time goes in as DateTime ticks written as a string with cul.
__main_jupiterephem(DateTime.Now.Ticks.ToString(cul));
__main_mnuephemcurrent.Enabled=bool.Parse("false".ToLower(cul));
__main_mnuephemmonthly.Enabled=bool.Parse("true".ToLower(cul));
__main_mnuupdateephem.Enabled=bool.Parse("true".ToLower(cul));
return "";
}
catch (Exception ex) {
ShowError(ex, "__main_mnuephemcurrent_click");return "";}
}

/// <summary>
/// Computes the atan of sin(H) over tan(gb)cos(de) minus sin(de)cos(H), with H = sl - ra. Plain
/// Atan is used, so the result lies between -π/2 and π/2 and no quadrant is added as in atnq.
/// </summary>
private string  __main_parallacticangle(string var__main_ra, string var__main_de)
{
try {
return Math.Atan(Math.Sin(((var__main_sl=="")?0:double.Parse(var__main_sl, cul))-((var__main_ra=="")?0:double.Parse(var__main_ra, cul)))/(Math.Tan((var__main_gb=="")?0:double.Parse(var__main_gb, cul))*Math.Cos((var__main_de=="")?0:double.Parse(var__main_de, cul))-Math.Sin((var__main_de=="")?0:double.Parse(var__main_de, cul))*Math.Cos(((var__main_sl=="")?0:double.Parse(var__main_sl, cul))-((var__main_ra=="")?0:double.Parse(var__main_ra, cul))))).ToString(cul);
}
catch (Exception ex) {
ShowError(ex, "__main_parallacticangle");return "";}
}

/// <summary>
/// Pauses timerreg while the key dialog is open. A key equal to honyaku is stored under Owner in
/// the registry, confirmed and the menu item disabled; an empty entry closes quietly; anything else
/// shows an error.
/// </summary>
private string  __main_mnuregister_click()
{
string a="";
bool b;
string c,e;
try {
__main_timerreg.Enabled=bool.Parse("false".ToLower(cul));
a=__main_input.Show("Please enter your registration key\r\nand press the [OK] button.", "Registration", "", -1, -1);
b=false;
c=a;
// b is set in every path that stays in the loop, so the loop body runs once.
while (true) {
if (c==var__main_honyaku)
{__main_reg.RootKey(2147483649u);
__main_reg.SetStringValue(var__main_regkey, "Owner", var__main_honyaku);
((int)MessageBox.Show("The software is now registered. Thank you!", " Shareware Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1)).ToString(cul);
// This path returns at once, so the timer is not turned back on after a successful registration.
__main_mnuregister.Enabled=bool.Parse("false".ToLower(cul));e="";return e;}
if (c=="") {b=true;
} else {((int)MessageBox.Show("Wrong registration key!", " Shareware Info", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1)).ToString(cul);
b=true;}
if (b||!(c=="")) break;
c="0";}
// Reached after an empty or wrong key, so the timer runs again.
__main_timerreg.Enabled=bool.Parse("true".ToLower(cul));
e="";
}
catch (Exception d) {
ShowError(d, "" + ("__main_mnuregister_click"));e="";}
return e;
}

private string  __main_cmbgminterval_selectionchanged(string var__main_index, string var__main_value)
{
try {
// The selected value is in seconds; "5" becomes 5000 ms. The *1000 sits inside the non-empty
// branch, so an empty value gives 0.
__main_timer1.Interval=(int)((var__main_value=="")?0:double.Parse(var__main_value, cul)*1000);
return "";
}
catch (Exception ex) {
ShowError(ex, "__main_cmbgminterval_selectionchanged");return "";}
}

/// <summary>
/// Plots the coming night: the three values passed are 6/24, 14/24 and 1/24 of a day.
/// </summary>
private string  __main_mnutoday_click()
{
try {
__main_laboverview.Text=" Tonight (Local Times)";
__main_frmgmoverview.show();
__main_juliandate(DateTime.Now.Ticks.ToString(cul));
// When the fractional part of jd is greater than deltat, the plot uses the next whole day; for jd
// 2460000.7 and deltat 0.3 it plots day 2460001, otherwise floor(jd).
if ((((var__main_jd=="")?0:double.Parse(var__main_jd, cul))-Math.Floor(((var__main_jd=="")?0:double.Parse(var__main_jd, cul)))>((var__main_deltat=="")?0:double.Parse(var__main_deltat, cul))))
{__main_drawmoonplot(0.25.ToString(cul), 0.5833333333333334.ToString(cul), 0.041666666666666664.ToString(cul), Math.Floor((((var__main_jd=="")?0:double.Parse(var__main_jd, cul))+1)).ToString(cul), "false");
} else
{__main_drawmoonplot(0.25.ToString(cul), 0.5833333333333334.ToString(cul), 0.041666666666666664.ToString(cul), Math.Floor(((var__main_jd=="")?0:double.Parse(var__main_jd, cul))).ToString(cul), "false");
}
return "";
}
catch (Exception ex) {
ShowError(ex, "__main_mnutoday_click");return "";}
}

/// <summary>
/// Recomputes jd from the current time, then runs galilean, azimuth on raz and dez, and earthview,
/// in that order.
/// </summary>
private string  __main_mnuupdateearth_click()
{
try {
__main_juliandate(DateTime.Now.Ticks.ToString(cul));
__main_galilean();
__main_azimuth(var__main_raz, var__main_dez);
__main_earthview();
return "";
}
catch (Exception ex) {
ShowError(ex, "__main_mnuupdateearth_click");return "";}
}

private string  __main_mnubacklight_click()
{
try {
// Toggles the text flag; any value other than "true", in any case, becomes "true".
var__main_backlight=(!(var__main_backlight.ToLower(cul)=="true")).ToString(cul).ToLower(cul);

if (var__main_backlight.ToLower(cul)=="true")
{__main_hard.BackLightOn();
} else
{__main_hard.BackLightNormal();
}
// The menu check mark mirrors the flag just set.
__main_mnubacklight.Checked=bool.Parse(var__main_backlight.ToLower(cul));
return "";
}
catch (Exception ex) {
ShowError(ex, "__main_mnubacklight_click");return "";}
}

/// <summary>
/// Returns atan(x/y) adjusted by quadrant: π is added when y is negative, and pi2 is added when y
/// is positive and x negative. With x = -1 and y = -1, atan gives 0.785 and the result is 0.785 +
/// π. If y is 0, double division gives ±infinity and neither branch runs, so the result is ±π/2, or
/// NaN when x is also 0.
/// </summary>
private string  __main_atnq(string var__main_x, string var__main_y)
{
string a="";
try {
a=Math.Atan(((var__main_x=="")?0:double.Parse(var__main_x, cul))/((var__main_y=="")?0:double.Parse(var__main_y, cul))).ToString(cul);
if ((((var__main_y=="")?0:double.Parse(var__main_y, cul))<0)) {
a=(((a=="")?0:double.Parse(a, cul))+((var__main_pi=="")?0:double.Parse(var__main_pi, cul))).ToString(cul);
}

if ((((var__main_y=="")?0:double.Parse(var__main_y, cul))>0)) {
if ((((var__main_x=="")?0:double.Parse(var__main_x, cul))<0))
{a=(((a=="")?0:double.Parse(a, cul))+((var__main_pi2=="")?0:double.Parse(var__main_pi2, cul))).ToString(cul);
}
}
return a;
}
catch (Exception ex) {
ShowError(ex, "__main_atnq");return "";}
}

private string  __main_frmgmmoons_mousedown(string var__main_x, string var__main_y)
{
string var__main_text="";
string var__main_moon="";
try {
// Only taps above y = 80 pick a moon; lower taps do nothing.
if (((var__main_y=="")?0:double.Parse(var__main_y, cul))<80)
{var__main_moon=Math.Floor(((var__main_x=="")?0:double.Parse(var__main_x, cul))/240*4).ToString(cul);

__main_labbar.Left=(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul)*60);

// Draws in black over the area from 0,85 to 240,270 before the header and details are written, so
// the previous moon's text is covered.
__main_frmgmmoons.line(__main_frmgmmoons.graphics, 0, 85, 240, 270, Color.FromArgb(-16777216), true, true);
// The name comes from row moon+1, column 0 of mparam; the table column is chosen by the moon index
// through the first table style's column mapping names, and row 12 gives the atmosphere text.
__main_frmgmmoons.drawString(__main_frmgmmoons.graphics, ((string[,])var__main_mparam)[(int)(((var__main_moon=="")?0:double.Parse(var__main_moon, cul))+1), 0]+" (Atmosphere: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 12, true)+")", 9, 5, 86, 400, 400, Color.FromArgb(-1));
__main_frmgmmoons.line(__main_frmgmmoons.graphics, 0, 105, 240, 105, Color.FromArgb(-1), false, false);
// Each detail line reads one table row of the same column: rows 0 to 4 and 6 to 11 are shown, and
// row 5 is not read.
var__main_text+="Mass: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 0, true)+" kg\r\n";
var__main_text+="Equatorial radius: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 1, true)+" km\r\n";
var__main_text+="Mean density: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 2, true)+" g/cm"+((char)(179)).ToString(cul)+"\r\n";
var__main_text+="Mean distance: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 3, true)+" km\r\n";
var__main_text+="Rotational/orbital period: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 4, true)+" days\r\n";
var__main_text+="Mean orbital velocity: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 6, true)+" km/s\r\n";
var__main_text+="Orbital eccentricity: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 7, true)+"\r\n";
var__main_text+="Orbital inclination: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 8, true)+((char)(176)).ToString(cul)+"\r\n";
var__main_text+="Escape velocity: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 9, true)+" km/s\r\n";
var__main_text+="Geometric albedo: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 10, true)+"\r\n";
var__main_text+="Magnitude: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((var__main_moon=="")?0:double.Parse(var__main_moon, cul))].MappingName, 11, true)+" mv";
__main_frmgmmoons.drawString(__main_frmgmmoons.graphics, var__main_text, 9, 5, 110, 400, 400, Color.FromArgb(-1));
}
return "";
}
catch (Exception ex) {
ShowError(ex, "__main_frmgmmoons_mousedown");return "";}
}

/// <summary>
/// Sets rot, pde and cm from jd, re and the right ascension r and declination d in radians. The p
/// argument is not read.
/// </summary>
private string  __main_physephem(string var__main_p, string var__main_r, string var__main_d)
{
string var__main_cospart="";
string var__main_polera="";
string var__main_sinde="";
string var__main_centuries="";
string var__main_days="";
string var__main_meridian="";
string var__main_poledec="";
string var__main_angle="";
string var__main_sinpart="";
try {
// Days since JD 2451545, less 0.005775518 times re, so planetphysdata must have set re first.
var__main_days=(((var__main_jd=="")?0:double.Parse(var__main_jd, cul))-2451545-0.005775518*((var__main_re=="")?0:double.Parse(var__main_re, cul))).ToString(cul);

var__main_centuries=(((var__main_days=="")?0:double.Parse(var__main_days, cul))/(36525)).ToString(cul);

// Meridian, pole right ascension and pole declination are linear in days and centuries, in
// degrees, and are turned into radians below by dividing by rad and passing through pai.
var__main_meridian=(43.3+870.27*((var__main_days=="")?0:double.Parse(var__main_days, cul))+1.291*((var__main_centuries=="")?0:double.Parse(var__main_centuries, cul))).ToString(cul);

var__main_polera=(268.05-0.009*((var__main_centuries=="")?0:double.Parse(var__main_centuries, cul))+0.116*((var__main_centuries=="")?0:double.Parse(var__main_centuries, cul))).ToString(cul);

var__main_poledec=(64.49+0.003*((var__main_centuries=="")?0:double.Parse(var__main_centuries, cul))-0.018*((var__main_centuries=="")?0:double.Parse(var__main_centuries, cul))).ToString(cul);

var__main_meridian=__main_pai((((var__main_meridian=="")?0:double.Parse(var__main_meridian, cul))/((var__main_rad=="")?0:double.Parse(var__main_rad, cul))).ToString(cul));
var__main_polera=__main_pai((((var__main_polera=="")?0:double.Parse(var__main_polera, cul))/((var__main_rad=="")?0:double.Parse(var__main_rad, cul))).ToString(cul));
var__main_poledec=__main_pai((((var__main_poledec=="")?0:double.Parse(var__main_poledec, cul))/((var__main_rad=="")?0:double.Parse(var__main_rad, cul))).ToString(cul));

var__main_sinpart=(Math.Cos((var__main_poledec=="")?0:double.Parse(var__main_poledec, cul))*Math.Sin(((var__main_polera=="")?0:double.Parse(var__main_polera, cul))-((var__main_r=="")?0:double.Parse(var__main_r, cul)))).ToString(cul);

var__main_cospart=(Math.Sin((var__main_poledec=="")?0:double.Parse(var__main_poledec, cul))*Math.Cos((var__main_d=="")?0:double.Parse(var__main_d, cul))-Math.Cos((var__main_poledec=="")?0:double.Parse(var__main_poledec, cul))*Math.Sin((var__main_d=="")?0:double.Parse(var__main_d, cul))*Math.Cos(((var__main_polera=="")?0:double.Parse(var__main_polera, cul))-((var__main_r=="")?0:double.Parse(var__main_r, cul)))).ToString(cul);

var__main_sinde=(0-Math.Sin((var__main_poledec=="")?0:double.Parse(var__main_poledec, cul))*Math.Sin((var__main_d=="")?0:double.Parse(var__main_d, cul))-Math.Cos((var__main_poledec=="")?0:double.Parse(var__main_poledec, cul))*Math.Cos((var__main_d=="")?0:double.Parse(var__main_d, cul))*Math.Cos(((var__main_polera=="")?0:double.Parse(var__main_polera, cul))-((var__main_r=="")?0:double.Parse(var__main_r, cul)))).ToString(cul);
// rot is the quadrant-corrected angle of sinpart over cospart; pde is the arcsine of sinde.
var__main_rot=__main_atnq(var__main_sinpart, var__main_cospart);var__main_pde=Math.Asin((var__main_sinde=="")?0:double.Parse(var__main_sinde, cul)).ToString(cul);
// A second sine and cosine pair gives angle, which is subtracted from the meridian to give cm.
var__main_sinpart=(0-Math.Cos((var__main_poledec=="")?0:double.Parse(var__main_poledec, cul))*Math.Sin((var__main_d=="")?0:double.Parse(var__main_d, cul))+Math.Sin((var__main_poledec=="")?0:double.Parse(var__main_poledec, cul))*Math.Cos((var__main_d=="")?0:double.Parse(var__main_d, cul))*Math.Cos(((var__main_polera=="")?0:double.Parse(var__main_polera, cul))-((var__main_r=="")?0:double.Parse(var__main_r, cul)))).ToString(cul);

var__main_cospart=(Math.Cos((var__main_d=="")?0:double.Parse(var__main_d, cul))*Math.Sin(((var__main_polera=="")?0:double.Parse(var__main_polera, cul))-((var__main_r=="")?0:double.Parse(var__main_r, cul)))).ToString(cul);
var__main_angle=__main_atnq(var__main_sinpart, var__main_cospart);

var__main_cm=__main_pai((((var__main_meridian=="")?0:double.Parse(var__main_meridian, cul))-((var__main_angle=="")?0:double.Parse(var__main_angle, cul))).ToString(cul));
return "";
}
catch (Exception ex) {
ShowError(ex, "__main_physephem");return "";}
}

/// <summary>
/// Same as the current-ephemeris menu handler, except that it enables only the update menu item and
/// changes no other item's state.
/// </summary>
private string  __main_mnugmephem_click()
{
try {
__main_labephem.Text=" Current Ephemerides [LT]";
__main_frmgalileanephem.show();
__main_lv1.SetRowColor(Color.FromArgb(180, 230, 250), Color.FromArgb(-1));
__main_jupiterephem(DateTime.Now.Ticks.ToString(cul));
__main_mnuupdateephem.Enabled=bool.Parse("true".ToLower(cul));
return "";
}
catch (Exception ex) {
ShowError(ex, "__main_mnugmephem_click");return "";}
}
}
}
