/*
 * Handles several parts of one form: a mouse-down hit test that fills a data panel for a moon or
 * the planet, a button that changes orientation and replots orbits, a 3D point rotation helper, a
 * sun position series and a timer handler that shows a message box. The methods share state
 * through var__main_* fields of the partial class. Every number is kept as a string written with
 * the culture cul and parsed back, with an empty string read as 0. Each method catches any
 * exception, passes it to ShowError with its own name, and returns "".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic {
public partial class b4p {

  ///<summary>frmgalilean.mousedown ()
  ///</summary>
private string __main_frmgalilean_mousedown(string var__main_x, string var__main_y) {
try {
string __main_phase_angle = "";
string __main_dif1 = "";
string __main_moon_size = "";
string __main_dist = "";
string __main_angle = "";
string __main_dif3 = "";
string __main_dif4 = "";
string __main_dif6 = "";
string __main_dif7 = "";
string __main_magnitude = "";
string __main_dif8 = "";
string __main_earth_dist = "";
string __main_dif10 = "";
string __main_dif11 = "";
string __main_size = "";
string __main_diam_jup = "";
string __main_text = "";
string __main_index;

// The moon rows are walked from 1 to 4. The row number lives in the string __main_index, and
// __main_counter is the double copy that drives the loop.
double __main_last, __main_counter;
__main_index = "1";
__main_last = 4;
__main_counter = double.Parse(__main_index, cul);
while (__main_counter <= __main_last) {
// The row is re-read from __main_index on each pass, so __main_index must be updated together with
// __main_counter at the bottom of the loop.
int __main_row = (int)(__main_index=="" ? 0 : double.Parse(__main_index, cul));
// var__main_xy must hold a string[,]; any other type throws InvalidCastException, which the catch
// turns into a ShowError call and an empty return.
string[,] __main_positions = (string[,])var__main_xy;

// Four nested tests form a hit box: the floored click must lie strictly within 5 of the stored
// position on each axis. For example, with x="103" and column 1 holding "100", 98<100 and 108>100
// is a hit, while x="105" gives 100<100 and misses.
if (System.Math.Floor(var__main_x=="" ? 0 : double.Parse(var__main_x, cul)) - 5 < ParseOrZero(__main_positions[__main_row,1])) {

if (System.Math.Floor(var__main_x=="" ? 0 : double.Parse(var__main_x, cul)) + 5 > ParseOrZero(__main_positions[__main_row,1])) {

if (System.Math.Floor(var__main_y=="" ? 0 : double.Parse(var__main_y, cul)) - 5 < ParseOrZero(__main_positions[__main_row,2])) {

if (System.Math.Floor(var__main_y=="" ? 0 : double.Parse(var__main_y, cul)) + 5 > ParseOrZero(__main_positions[__main_row,2])) {

// The bitmap comes from __main_imagelist3 at the same row index, so that list must line up with
// the rows of var__main_xy.
__main_imggmdata.MyBitmap = this.Other.GetBitmapFromString(__main_imagelist3[__main_row]);
// The other tables are indexed by the same row: var__main_mparam needs columns 0, 2 and 3, and
// var__main_rd, var__main_ji and var__main_uj each need at least 5 entries.
string[,] __main_params = (string[,])var__main_mparam;
string[] __main_radii = (string[])var__main_rd;
string[] __main_distances = (string[])var__main_ji;
string[] __main_angles = (string[])var__main_uj;
   
// The format string is lowercased before the 'd' test. "N2" becomes "n2", so the else branch is
// the one that runs and the value keeps two decimals.
__main_dif1 = "N2".ToLower(cul);

if (__main_dif1[0] == 'd') {
    __main_diam_jup = ((int)(Math.Sin(1 / ParseOrZero(__main_radii[__main_row]) * 2) * (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(__main_dif1, cul);
}
else {
    // 1 / radius * 2 evaluates left to right as 2 / radius. Its sine is then scaled by
    // var__main_rad.
    __main_diam_jup = (Math.Sin(1 / ParseOrZero(__main_radii[__main_row]) * 2) * (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul))).ToString(__main_dif1, cul);
}
   
__main_dif3 = "N2".ToLower(cul);

if (__main_dif3[0] == 'd') {
    __main_moon_size = ((int)(Math.Sin(ParseOrZero(__main_params[__main_row,2]) / ParseOrZero(__main_distances[__main_row])) * (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)) * 60)).ToString(__main_dif3, cul);
}
else {
    // The sine of column 2 of the params row divided by the row's distance, scaled by
    // var__main_rad and then by 60, gives the figure shown with a ' suffix.
    __main_moon_size = (Math.Sin(ParseOrZero(__main_params[__main_row,2]) / ParseOrZero(__main_distances[__main_row])) * (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)) * 60).ToString(__main_dif3, cul);
}
// The panel text starts with the row's column 0 value. Each later line is appended with a leading
// space and a CRLF.
__main_text = " " + __main_params[__main_row,0] + "\r\n";
__main_text = __main_text + " Diameter: " + __main_params[__main_row,2] + " km\r\n";
__main_text = __main_text + " Period: " + __main_params[__main_row,3] + " d\r\n";
__main_text = __main_text + " Moon size: " + __main_moon_size + "'\r\n";
__main_text = __main_text + " Jupiter size: " + __main_diam_jup + '°'.ToString(cul) + "\r\n";
   
__main_dif4 = "F0".ToLower(cul);

if (__main_dif4[0] == 'd') {
    // "F0" lowers to "f0", which starts with 'f', so the distance is shown with no decimals
    // through the else branch.
    __main_dist = ((int)ParseOrZero(__main_distances[__main_row])).ToString(__main_dif4, cul);
}
else {
    __main_dist = ParseOrZero(__main_distances[__main_row]).ToString(__main_dif4, cul);
}
__main_text = __main_text + " Dist: " + __main_dist + " km\r\n";
   
__main_dif6 = "F1".ToLower(cul);

if (__main_dif6[0] == 'd') {
    __main_angle = ((int)(double.Parse(__main_pai(__main_angles[__main_row]==null ? "" : __main_angles[__main_row]), cul) * (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(__main_dif6, cul);
}
else {
    // The angle string for the row is passed through __main_pai with null replaced by "". The
    // result is parsed with double.Parse, so an empty or non-numeric return throws into the catch.
    __main_angle = (double.Parse(__main_pai(__main_angles[__main_row]==null ? "" : __main_angles[__main_row]), cul) * (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul))).ToString(__main_dif6, cul);
}
__main_text = __main_text + " Angle: " + __main_angle + '°'.ToString(cul);
__main_labgmdata.Text = __main_text;
// The panel is shown by parsing "true". The method then returns at once, so the first moon hit
// wins and later rows are not tested.
__main_pangmdata.Visible = bool.Parse("true".ToLower(cul));
return "";
}
}
}
}

// This hit box uses a margin of 10 around var__main_x0 / var__main_y0. It sits inside the loop, so
// it is tested on each of the four passes.
if (System.Math.Floor(var__main_x=="" ? 0 : double.Parse(var__main_x, cul)) - 10 < (var__main_x0=="" ? 0 : double.Parse(var__main_x0, cul))) {

if (System.Math.Floor(var__main_x=="" ? 0 : double.Parse(var__main_x, cul)) + 10 > (var__main_x0=="" ? 0 : double.Parse(var__main_x0, cul))) {

if (System.Math.Floor(var__main_y=="" ? 0 : double.Parse(var__main_y, cul)) - 10 < (var__main_y0=="" ? 0 : double.Parse(var__main_y0, cul))) {

if (System.Math.Floor(var__main_y=="" ? 0 : double.Parse(var__main_y, cul)) + 10 > (var__main_y0=="" ? 0 : double.Parse(var__main_y0, cul))) {

// The planet uses image 0 and row 0 of var__main_mparam, the row the moon loop skips by starting
// at 1.
__main_imggmdata.MyBitmap = this.Other.GetBitmapFromString(__main_imagelist3[0]);
string[,] __main_planet = (string[,])var__main_mparam;
__main_text = " " + __main_planet[0,0] + "\r\n";
__main_text = __main_text + " Diam: " + __main_planet[0,2] + " km\r\n";
   
__main_dif11 = "N2".ToLower(cul);

if (__main_dif11[0] == 'd') {
    // Because "n2" does not start with 'd', the size in var__main_sd is shown with two decimals
    // and a " suffix.
    __main_size = ((int)(var__main_sd=="" ? 0 : double.Parse(var__main_sd, cul))).ToString(__main_dif11, cul);
}
else {
    __main_size = (var__main_sd=="" ? 0 : double.Parse(var__main_sd, cul)).ToString(__main_dif11, cul);
}
__main_text = __main_text + " Size: " + __main_size + '"'.ToString(cul) + "\r\n";
   
__main_dif10 = "N2".ToLower(cul);

if (__main_dif10[0] == 'd') {
    __main_phase_angle = ((int)((var__main_ph=="" ? 0 : double.Parse(var__main_ph, cul)) * (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(__main_dif10, cul);
}
else {
    // The phase is var__main_ph scaled by var__main_rad and formatted with two decimals.
    __main_phase_angle = ((var__main_ph=="" ? 0 : double.Parse(var__main_ph, cul)) * (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul))).ToString(__main_dif10, cul);
}
__main_text = __main_text + " Phase: " + __main_phase_angle + '°'.ToString(cul) + "\r\n";
   
__main_dif8 = "N5".ToLower(cul);

if (__main_dif8[0] == 'd') {
    __main_earth_dist = ((int)(var__main_re=="" ? 0 : double.Parse(var__main_re, cul))).ToString(__main_dif8, cul);
}
else {
    // "N5" lowers to "n5", so the distance in var__main_re keeps five decimals.
    __main_earth_dist = (var__main_re=="" ? 0 : double.Parse(var__main_re, cul)).ToString(__main_dif8, cul);
}
__main_text = __main_text + " Dist: " + __main_earth_dist + " AU\r\n";
   
__main_dif7 = "N2".ToLower(cul);

if (__main_dif7[0] == 'd') {
    __main_magnitude = ((int)(var__main_mv=="" ? 0 : double.Parse(var__main_mv, cul))).ToString(__main_dif7, cul);
}
else {
    __main_magnitude = (var__main_mv=="" ? 0 : double.Parse(var__main_mv, cul)).ToString(__main_dif7, cul);
}
__main_text = __main_text + " Magnitude: " + __main_magnitude + "\r\n";
// var__main_re is divided by the fixed constant and multiplied by var__main_pi2. The
// invariant-culture string of that number is what __main_degreetimehhmm receives.
__main_text = __main_text + " Light time: " + __main_degreetimehhmm(((var__main_re=="" ? 0 : double.Parse(var__main_re, cul)) / 173.14463348442 * (var__main_pi2=="" ? 0 : double.Parse(var__main_pi2, cul))).ToString(cul));
__main_labgmdata.Text = __main_text;
// Unlike a moon hit, there is no return here, so the loop carries on and may rebuild the same text
// on later passes.
__main_pangmdata.Visible = bool.Parse("true".ToLower(cul));
}
}
}
}
// The counter and its string copy move forward together so that the next pass reads the next row.
__main_counter = __main_counter + 1;
__main_index = __main_counter.ToString(cul);
}
// Reached when no moon box matched, whether or not the planet box did.
return "";
} catch (Exception e) {
ShowError (e, "__main_frmgalilean_mousedown");
return "";
}
}

  ///<summary>buttgmcas.click ()
  ///</summary>
private string __main_buttgmcas_click() {
try {
// laboptic is moved to the same Left as the pressed button before the orbits are redrawn.
__main_laboptic.Left = __main_buttgmcas.Left;
// The orientation code is stored in the shared field before __main_plotmoonorbits runs, so the
// replot sees the new value.
var__main_orient = "4";
__main_plotmoonorbits(var__main_x0, var__main_y0);
return "";
} catch (Exception e) {
ShowError (e, "__main_buttgmcas_click");
return "";
}
}

  ///<summary>rotatepoint ()
  ///</summary>
private string __main_rotatepoint(string var__main_x, string var__main_z, string var__main_y, string var__main_rx, string var__main_ry, string var__main_rz) {
try {
string __main_x2 = "";
string __main_xt = "";
string __main_dif1 = "";
string __main_yt = "";
string __main_y2 = "";
// First step, a rotation about the y axis by ry: x2 = x·cos ry + z·sin ry. The parameters arrive
// in the order x, z, y.
__main_x2 = ((var__main_x=="" ? 0 : double.Parse(var__main_x, cul)) * Math.Cos(var__main_ry=="" ? 0 : double.Parse(var__main_ry, cul)) + (var__main_z=="" ? 0 : double.Parse(var__main_z, cul)) * Math.Sin(var__main_ry=="" ? 0 : double.Parse(var__main_ry, cul))).ToString(cul);
__main_yt = var__main_y;

// __main_dif1 holds the rotated z, −x·sin ry + z·cos ry. It feeds only the next step.
__main_dif1 = (0 - (var__main_x=="" ? 0 : double.Parse(var__main_x, cul)) * Math.Sin(var__main_ry=="" ? 0 : double.Parse(var__main_ry, cul)) + (var__main_z=="" ? 0 : double.Parse(var__main_z, cul)) * Math.Cos(var__main_ry=="" ? 0 : double.Parse(var__main_ry, cul))).ToString(cul);
__main_xt = __main_x2;
// Second step, a rotation about x by rx. Only the new y is computed; the new z is not kept.
__main_y2 = ((__main_yt=="" ? 0 : double.Parse(__main_yt, cul)) * Math.Cos(var__main_rx=="" ? 0 : double.Parse(var__main_rx, cul)) - (__main_dif1=="" ? 0 : double.Parse(__main_dif1, cul)) * Math.Sin(var__main_rx=="" ? 0 : double.Parse(var__main_rx, cul))).ToString(cul);
// Third step, a rotation about z by rz. The results go to the shared fields var__main_xg and
// var__main_yg, not to the return value. Example: x=1, y=z=0, rx=ry=0, rz=π/2 gives x2=1, y2=0,
// xg≈0, yg=1.
var__main_xg = ((__main_xt=="" ? 0 : double.Parse(__main_xt, cul)) * Math.Cos(var__main_rz=="" ? 0 : double.Parse(var__main_rz, cul)) - (__main_y2=="" ? 0 : double.Parse(__main_y2, cul)) * Math.Sin(var__main_rz=="" ? 0 : double.Parse(var__main_rz, cul))).ToString(cul);
var__main_yg = ((__main_xt=="" ? 0 : double.Parse(__main_xt, cul)) * Math.Sin(var__main_rz=="" ? 0 : double.Parse(var__main_rz, cul)) + (__main_y2=="" ? 0 : double.Parse(__main_y2, cul)) * Math.Cos(var__main_rz=="" ? 0 : double.Parse(var__main_rz, cul))).ToString(cul);
return "";
} catch (Exception e) {
ShowError (e, "__main_rotatepoint");
return "";
}
}

  ///<summary>sunposition ()
  ///</summary>
private string __main_sunposition() {
try {
string __main_jcent = "";
// __main_jcent is the distance of var__main_jd from the fixed offset, in units of 365.25. Every
// term below is a function of it.
__main_jcent = (((var__main_jd=="" ? 0 : double.Parse(var__main_jd, cul)) - 2451545.0 + 0.00074074) / 365.25).ToString(cul);
// The longitude starts as a linear term in __main_jcent. Each following line adds one sine term
// whose argument is divided by var__main_rad before Math.Sin, and the total is written back to the
// shared string field.
var__main_l_sun = (280.4603 + 360.00769 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + (1.9146 - 5E-05 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul))) * Math.Sin((359.991 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 357.538) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.02 * Math.Sin((719.981 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 355.05) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0048 * Math.Sin((19.341 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 234.95) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.002 * Math.Sin((329.64 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 247.1) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0018 * Math.Sin((4452.67 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 297.8) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0018 * Math.Sin((0.2 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 251.3) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0015 * Math.Sin((450.37 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 343.2) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0013 * Math.Sin((225.18 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 81.4) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0008 * Math.Sin((659.29 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 132.5) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0007 * Math.Sin((90.38 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 153.3) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0007 * Math.Sin((30.35 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 206.8) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0006 * Math.Sin((337.18 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 29.8) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0005 * Math.Sin((1.5 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 207.4) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0005 * Math.Sin((22.81 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 291.2) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0004 * Math.Sin((315.56 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 234.9) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0004 * Math.Sin((299.3 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 157.3) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0004 * Math.Sin((720.02 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 21.1) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0003 * Math.Sin((1079.97 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 352.5) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + 0.0003 * Math.Sin((44.43 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 329.7) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
// The sum is normalised through __main_ang and divided by var__main_rad.
var__main_l_sun = (double.Parse(__main_ang(var__main_l_sun), cul) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul))).ToString(cul);
// A negative result has var__main_pi2 added once, which lifts a value just below zero back into
// range.
if ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) < 0) {
 var__main_l_sun = ((var__main_l_sun=="" ? 0 : double.Parse(var__main_l_sun, cul)) + (var__main_pi2=="" ? 0 : double.Parse(var__main_pi2, cul))).ToString(cul);
}
// The latitude is fixed at zero.
var__main_b_sun = (0).ToString(cul);
// var__main_r_sun is built from its own series of sine terms, each argument divided by
// var__main_rad in the same way.
var__main_r_sun = ((0.007256 - 2.0E-07 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul))) * Math.Sin((359.991 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 267.54) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_r_sun = ((var__main_r_sun=="" ? 0 : double.Parse(var__main_r_sun, cul)) + 9.1E-05 * Math.Sin((719.98 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 265.1) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
// This term has no __main_jcent factor, so it adds the same amount on every call.
var__main_r_sun = ((var__main_r_sun=="" ? 0 : double.Parse(var__main_r_sun, cul)) + 3E-05 * Math.Sin(90 / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_r_sun = ((var__main_r_sun=="" ? 0 : double.Parse(var__main_r_sun, cul)) + 1.3E-05 * Math.Sin((4452.67 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 27.8) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_r_sun = ((var__main_r_sun=="" ? 0 : double.Parse(var__main_r_sun, cul)) + 7E-06 * Math.Sin((450.4 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 254) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
var__main_r_sun = ((var__main_r_sun=="" ? 0 : double.Parse(var__main_r_sun, cul)) + 7E-06 * Math.Sin((329.6 * (__main_jcent=="" ? 0 : double.Parse(__main_jcent, cul)) + 156) / (var__main_rad=="" ? 0 : double.Parse(var__main_rad, cul)))).ToString(cul);
// The final sum is multiplied by 10 through DDouble, and the result stays in var__main_r_sun for
// the code that called the method.
var__main_r_sun = (10 * new DDouble(var__main_r_sun=="" ? 0 : double.Parse(var__main_r_sun, cul))).ToString(cul);
return "";
} catch (Exception e) {
ShowError (e, "__main_sunposition");
return "";
}
}

  ///<summary>timerreg.tick ()
  ///</summary>
private string __main_timerreg_tick() {
try {
// The timer is turned off while the modal box is open, because a Forms timer keeps ticking in the
// modal message loop and would open more boxes. It is turned back on after the box is closed.
__main_timerreg.Enabled = bool.Parse("false".ToLower(cul));
((int)MessageBox.Show("Please register Mokusei.\r\nhttp://www.astro-pocket.example/pocket/mokusei.html", " Unregistered Software", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1)).ToString(cul);
__main_timerreg.Enabled = bool.Parse("true".ToLower(cul));
return "";
} catch (Exception e) {
ShowError (e, "__main_timerreg_tick");
return "";
}
}

}
}
