/*
 * Drawing routines and form handlers for a Jupiter and Galilean-moon display, all in the partial
 * class b4p and all sharing its string fields. Numbers are kept as culture-formatted strings, so
 * each use re-reads them through ParseOrZero. The location handler fills var__main_gl,
 * var__main_gb, var__main_deltat and var__main_grs from the form controls. The two plot routines
 * call __main_galilean and __main_physephem before reading the arrays and angles those fields
 * hold. Every method catches any exception, passes it to ShowError with its own name and returns
 * an empty string.
 */
namespace Dbasic {
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using System.Resources;
using Dbasic.EnhancedControls;

public partial class b4p {

/// <summary>
/// Draws one row per time step from var__main_jdm minus n1 to var__main_jdm plus n2, stepping by n3
/// days; each row shows a date label and the four moons' x offsets as coloured dots. With jdm 100,
/// n1 1, n2 1 and n3 0.5, rows are drawn at 99, 99.5, 100, 100.5 and 101.
/// </summary>
private string __main_drawmoonplot (string var__main_n1, string var__main_n2, string var__main_n3, string var__main_jdm, string var__main_datum)
{
string function_ret = null;
string var__main_tn = "";
		string var__main_s="";
		string var__main_ti="";
		double var__main_jdp=0.0, var__main_jdpmax=0.0, var__main_jdpint=0.0;
try{
// Rows start 60 pixels down, and each moon's x position is measured from column 132, the centre
// line drawn below.
var__main_tn="60";
var__main_ti="132";
var__main_s="2";
		if (cPPC == "true"){
var__main_s="1";
}
// Covers the drawing area from 0,0 to 240,270 in black before anything is drawn.
__main_frmgmoverview.line (__main_frmgmoverview.graphics, 0, 0, 240, 270, Color.FromArgb(-16777216), true, true);
__main_frmgmoverview.line (__main_frmgmoverview.graphics, (int)ParseOrZero(var__main_ti), 55, (int)ParseOrZero(var__main_ti), 270, Color.FromArgb(-10496), false, false);
var__main_jd=(ParseOrZero(var__main_jdm) - ParseOrZero(var__main_n1)).ToString(cul);
var__main_jdpmax=ParseOrZero(var__main_n3);
var__main_jdpint=ParseOrZero(var__main_jdm) + ParseOrZero(var__main_n2);
		var__main_jdp=double.Parse(var__main_jd, cul);
// A positive step counts upward to the end date and a zero or negative step counts downward; the
// step's sign, not the order of the dates, picks the test.
while (var__main_jdpmax>0?var__main_jdp<=var__main_jdpint:var__main_jdp>=var__main_jdpint) {
		if (cPPC == "true"){
Application.DoEvents();
}
// Must run before the circles below, because they read var__main_jx for the current var__main_jd.
__main_galilean();
			if (LCompareEqual(var__main_datum, "true"))
{
// The date is shifted by var__main_deltat, which is the zone and summer-time hours in days; the
// datum flag only picks format "2" or "3".
__main_frmgmoverview.drawString (__main_frmgmoverview.graphics, __main_jddatetime((ParseOrZero(var__main_jd) + ParseOrZero(var__main_deltat)).ToString(cul), "2"), 7, 1, (int)(ParseOrZero(var__main_tn) - 5), 400, 400, Color.FromArgb(-3750970));
}else{
__main_frmgmoverview.drawString (__main_frmgmoverview.graphics, __main_jddatetime((ParseOrZero(var__main_jd) + ParseOrZero(var__main_deltat)).ToString(cul), "3"), 7, 1, (int)(ParseOrZero(var__main_tn) - 5), 400, 400, Color.FromArgb(-3750970));
}
__main_frmgmoverview.line (__main_frmgmoverview.graphics, 30, (int)ParseOrZero(var__main_tn), 235, (int)ParseOrZero(var__main_tn), Color.FromArgb(-8093052), false, false);
// An offset of -10 in var__main_jx[1] gives x = 132 - 35 = 97, since each unit is 3.5 pixels.
__main_frmgmoverview.circle (__main_frmgmoverview.graphics, (int)(ParseOrZero(var__main_ti) + ParseOrZero(((string[])var__main_jx)[1]) * 3.5), (int)ParseOrZero(var__main_tn), (int)ParseOrZero(var__main_s), Color.FromArgb(-65536), true);
__main_frmgmoverview.circle (__main_frmgmoverview.graphics, (int)(ParseOrZero(var__main_ti) + ParseOrZero(((string[])var__main_jx)[2]) * 3.5), (int)ParseOrZero(var__main_tn), (int)ParseOrZero(var__main_s), Color.FromArgb(-23040), true);
__main_frmgmoverview.circle (__main_frmgmoverview.graphics, (int)(ParseOrZero(var__main_ti) + ParseOrZero(((string[])var__main_jx)[3]) * 3.5), (int)ParseOrZero(var__main_tn), (int)ParseOrZero(var__main_s), Color.FromArgb(0, 255, 0), true);
__main_frmgmoverview.circle (__main_frmgmoverview.graphics, (int)(ParseOrZero(var__main_ti) + ParseOrZero(((string[])var__main_jx)[4]) * 3.5), (int)ParseOrZero(var__main_tn), (int)ParseOrZero(var__main_s), Color.FromArgb(-16711681), true);
var__main_tn=((ParseOrZero(var__main_tn) + 10).ToString(cul));
		// var__main_jdp is re-read from the string each pass, then stepped, and the result is
		// written back to var__main_jd for the next call to __main_galilean.
		var__main_jdp=double.Parse(var__main_jd, cul);
var__main_jd=(var__main_jdp += var__main_jdpmax).ToString(cul);
}
__main_frmgmoverview.drawString (__main_frmgmoverview.graphics, __main_jddatetime((ParseOrZero(var__main_jdm) - ParseOrZero(var__main_n1) + ParseOrZero(var__main_deltat)).ToString(cul), "1"), 8, 140, 27, 400, 400, Color.FromArgb(-3750970));
// After the loop var__main_jd is one step past the last row (101.5 in the example), so subtracting
// n3 shows the last plotted date, 101.
__main_frmgmoverview.drawString (__main_frmgmoverview.graphics, __main_jddatetime((ParseOrZero(var__main_jd) - ParseOrZero(var__main_n3) + ParseOrZero(var__main_deltat)).ToString(cul), "1"), 8, 140, 39, 400, 400, Color.FromArgb(-3750970));
// The loop left var__main_jd and the moon data at the last step, so the calculation chain is run
// again from the current clock's ticks.
__main_juliandate(DateTime.Now.Ticks.ToString(cul));
__main_galilean();
__main_azimuth(var__main_raz, var__main_dez);
__main_physephem("5", var__main_raz, var__main_dez);
function_ret="";

}catch(Exception main_error){
ShowError(main_error, "__main_drawmoonplot");
function_ret="";

}
return function_ret;
}
private string __main_computelocation ()
{
string function_ret = null;
try{

// Degrees, minutes and seconds are summed and divided by var__main_rad, the factor other methods
// multiply by to show degrees; 10°30'00" gives 10.5 / var__main_rad.
var__main_gl=(((double)__main_numlondeg.Value + (double)__main_numlonmin.Value / 60 + (double)__main_numlonsec.Value / 3600) / ParseOrZero(var__main_rad)).ToString(cul);
// Index 1 of the east/west list makes longitude negative; the north/south list below does the same
// for latitude.
if (__main_cmbgmew.SelectedIndex.ToString(cul) == "1") {
var__main_gl=(0 - ParseOrZero(var__main_gl)).ToString(cul);
}
var__main_gb=(((double)__main_numlatdeg.Value + (double)__main_numlatmin.Value / 60 + (double)__main_numlatsec.Value / 3600) / ParseOrZero(var__main_rad)).ToString(cul);
if (__main_cmbgmns.SelectedIndex.ToString(cul) == "1") {
var__main_gb=(0 - ParseOrZero(var__main_gb)).ToString(cul);
}
var__main_zt=__main_txtzt.Text;
var__main_sv=__main_numsv.Value.ToString(cul);
// Zone plus summer-time hours, turned into days so they can be added to a Julian date; 1 + 1 gives
// 2 / 24 ≈ 0.0833.
var__main_deltat=((ParseOrZero(var__main_zt) + ParseOrZero(var__main_sv)) / 24).ToString(cul);
var__main_grs=__main_numgmgrs.Value.ToString(cul);
function_ret="";

}catch(Exception main_error){
ShowError(main_error, "__main_computelocation");
function_ret="";

}
return function_ret;
}
private string __main_degreetimehhmm(string var__main_x)
{
string function_ret = null;
string var__main_ht = "";
		string var__main_mt="";
		string var__main_vnt="";
		string var__main_st="";
		string var__main_sf="";
		string var__main_vm="";
try{
// Multiplying by var__main_rad and dividing by 15 gives hours. Only the minutes and seconds parts
// reach the result, because the whole hours in var__main_mt are subtracted out.
var__main_ht=((ParseOrZero(var__main_x) * ParseOrZero(var__main_rad)) / 15).ToString(cul);
var__main_mt=System.Math.Floor(ParseOrZero(var__main_ht)).ToString(cul);
// Scaling by 59.9999 rather than 60, and then truncating to an int, keeps each part at 59 or
// below. For 2.5 hours, minutes = 29.99995 → 29 and seconds = 0.99995 × 59.9999 ≈ 59.997 → 59,
// giving "29m59s".
var__main_vm=((ParseOrZero(var__main_ht) - ParseOrZero(var__main_mt)) * 59.9999).ToString(cul);
var__main_vnt=((ParseOrZero(var__main_vm) - System.Math.Floor(ParseOrZero(var__main_vm))) * 59.9999).ToString(cul);
		// "D2" lower-cased begins with 'd', so the integer branch is always taken and the value is
		// truncated, then zero-padded to two digits.
		var__main_st="D2".ToLower(cul)[0] == 'd' ? ((int)ParseOrZero(var__main_vm)).ToString("D2".ToLower(cul), cul) : ParseOrZero(var__main_vm).ToString("D2".ToLower(cul), cul);
var__main_sf="m";
		var__main_sf+= "D2".ToLower(cul)[0] == 'd' ? ((int)ParseOrZero(var__main_vnt)).ToString("D2".ToLower(cul), cul) : ParseOrZero(var__main_vnt).ToString("D2".ToLower(cul), cul); var__main_sf+=  "s";
function_ret=(var__main_st + var__main_sf);

}catch(Exception main_error){
ShowError(main_error, "__main_degreetimehhmm");
function_ret="";

}
return function_ret;
}
private string __main_registerpath ()
{
string function_ret = null;
try{
// The subkey must exist before the Path value can be written under it.
__main_reg.CreateSubKey("", var__main_regkey);
__main_reg.SetStringValue(var__main_regkey, "Path", this.b4pdir + "\\mokusei.exe");
function_ret="";

}catch(Exception main_error){
ShowError(main_error, "__main_registerpath");
function_ret="";

}
return function_ret;
}
private string __main_frmgalileanephem_close ()
{
string function_ret = null;
try{
// Closing the ephemeris form runs the same handler as the "now" button.
__main_buttgmnow_click();
function_ret="";

}catch(Exception main_error){
ShowError(main_error, "__main_frmgalileanephem_close");
function_ret="";

}
return function_ret;
}
private string __main_mnugmearth_click ()
{
string function_ret = null;
try{
__main_earthview();
__main_frmgalileanearth.show();
function_ret="";

}catch(Exception main_error){
ShowError(main_error, "__main_mnugmearth_click");
function_ret="";

}
return function_ret;
}
private string __main_buttgminfo_click ()
{
string function_ret = null;
try{
// The info box toggles; its data is rebuilt only when it is being shown, not when it is hidden.
if (__main_txtgminfo.Visible.ToString(cul).ToLower(cul) == "true")
{
__main_txtgminfo.Visible = bool.Parse("false".ToLower(cul));
return "";

}else{
__main_rectangulardata();
__main_txtgminfo.Visible = bool.Parse("true".ToLower(cul));
function_ret="";

}

}catch(Exception main_error){
ShowError(main_error, "__main_buttgminfo_click");
function_ret="";

}
return function_ret;
}
private string __main_cmbgmincrement_selectionchanged (string var__main_index, 
													string var__main_value)
{
string function_ret = null;
try{
// The interval is stored in ticks; a value of 0.5 gives 36,000,000,000 × 0.5 = 18,000,000,000.
var__main_interval=(TimeSpan.TicksPerHour * ParseOrZero(var__main_value)).ToString(cul);
function_ret="";

}catch(Exception main_error){
ShowError(main_error, "__main_cmbgmincrement_selectionchanged");
function_ret="";

}
return function_ret;
}
private string __main_imggmdata_click ()
{
string function_ret = null;
try{
__main_pangmdata.Visible = bool.Parse("false".ToLower(cul));
function_ret="";

}catch(Exception main_error){
ShowError(main_error, "__main_imggmdata_click");
function_ret="";

}
return function_ret;
}
private string __main_drawjupitermap ()
{
string function_ret = null;
string var__main_m = "";
		string var__main_n="";
		string var__main_p="";
		string var__main_t="";
		string var__main_w="";
		string var__main_v="";
		string var__main_z="";
int var__main_i=0;
double var__main_a=0.0, var__main_b=0.0;
		string var__main_q="";
try{
Cursor.Current = (bool.Parse("true".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default);
__main_physephem("5", var__main_raz, var__main_dez);
// Picks one of the map images from the central meridian in tenths of degrees, less 4, with
// negatives wrapped by 35. At 123° this gives round(8.3) = 8; at 20° it gives -2 + 35 = 33.
// Math.Round uses banker's rounding at .5.
var__main_t=Math.Round(ParseOrZero(var__main_cm) * ParseOrZero(var__main_rad) / 10 - 4, 0).ToString(cul);
if (ParseOrZero(var__main_t) < 0) {
var__main_t=(ParseOrZero(var__main_t) + 35).ToString(cul);
}
__main_frmgmmap.line (__main_frmgmmap.graphics, 0, 0, 240, 270, Color.FromArgb(-16777216), true, true);
__main_frmgmmap.drawImage (__main_frmgmmap.graphics, Other.GetBitmapFromString(__main_imagelist4[(int)ParseOrZero(var__main_t)]), 50, 20, 190, 160);
var__main_i=1;
var__main_a=4;
		var__main_b=var__main_i;
// Runs for moons 1 to 4; only a moon whose angle from __main_pai rounds to 0–20 or 340–360 degrees
// is drawn on the map.
while (var__main_b<=var__main_a) {
bool var__main_v1=false;
var__main_p = ((string[])var__main_uj)[var__main_i];
		var__main_q = Math.Round(double.Parse(__main_pai(var__main_p == null ? "" : var__main_p), cul) * ParseOrZero(var__main_rad), 0).ToString(cul);
// The loop always ends after its first pass, because var__main_q comes from formatting a number
// and so is never empty.
while (true) {
if  (var__main_q=="0" || var__main_q=="1" || var__main_q=="2" || var__main_q=="3" || var__main_q=="4" || var__main_q=="5" || var__main_q=="6" || var__main_q=="7" || var__main_q=="8" || var__main_q=="9" || var__main_q=="10" || var__main_q=="11" || var__main_q=="12" || var__main_q=="13" || var__main_q=="14" || var__main_q=="15" || var__main_q=="16" || var__main_q=="17" || var__main_q=="18" || var__main_q=="19" || var__main_q=="20" || var__main_q=="340" || var__main_q=="341" || var__main_q=="342" || var__main_q=="343" || var__main_q=="344" || var__main_q=="345" || var__main_q=="346" || var__main_q=="347" || var__main_q=="348" || var__main_q=="349" || var__main_q=="350" || var__main_q=="351" || var__main_q=="352" || var__main_q=="353" || var__main_q=="354" || var__main_q=="355" || var__main_q=="356" || var__main_q=="357" || var__main_q=="358" || var__main_q=="359" || var__main_q=="360") {
var__main_v = ((string[])var__main_jx)[var__main_i];
// Moon coordinates are scaled by 66 pixels about the point 120,89, with y flipped so that north is
// up. jx 0.5 and jy -0.1 give 153,95.
var__main_w=(120 + ParseOrZero(var__main_v) * 66).ToString(cul);
var__main_z = ((string[])var__main_jy)[var__main_i];
var__main_m=(89 - ParseOrZero(var__main_z) * 66).ToString(cul);
__main_frmgmmap.circle (__main_frmgmmap.graphics, (int)ParseOrZero(var__main_w), (int)ParseOrZero(var__main_m), 2, Color.FromArgb(-1), true);
var__main_n = ((string[,])var__main_mparam)[var__main_i, 0];
__main_frmgmmap.drawString (__main_frmgmmap.graphics, var__main_n == null ? "" : var__main_n, 8, (int)(ParseOrZero(var__main_w) - 5), (int)(ParseOrZero(var__main_m) + 5), 400, 400, Color.FromArgb(-1));
var__main_v1 = true;
}
if (var__main_v1 || (var__main_q!="")) {
break;
}
var__main_q="0";
}
		var__main_b++;
var__main_i++;
}
__main_frmgmmap.drawString (__main_frmgmmap.graphics, "CM II: " + (ParseOrZero(var__main_cm) * ParseOrZero(var__main_rad)).ToString("n2", cul) + '°'.ToString(cul), 8, 5, 25, 400, 400, Color.FromArgb(-1));
__main_frmgmmap.drawString (__main_frmgmmap.graphics, "North is up", 8, 5, 38, 400, 400, Color.FromArgb(-1));
__main_frmgmmap.drawString (__main_frmgmmap.graphics, "Center: " + (Math.Round(ParseOrZero(var__main_cm) * ParseOrZero(var__main_rad) / 10, 0) * 10).ToString(cul) + '°'.ToString(cul), 8, 175, 25, 400, 400, Color.FromArgb(-1));
__main_frmgmmap.drawString (__main_frmgmmap.graphics, "GRS: " + var__main_grs + '°'.ToString(cul), 8, 5, 142, 400, 400, Color.FromArgb(-1));
__main_frmgmmap.drawString (__main_frmgmmap.graphics, "CLat: " + (ParseOrZero(var__main_pde) * ParseOrZero(var__main_rad)).ToString("n2", cul) + '°'.ToString(cul), 8, 175, 142, 400, 400, Color.FromArgb(-1));
__main_frmgmmap.drawImage (__main_frmgmmap.graphics, Other.GetBitmapFromString(__main_imagelist3[7]), 0, 180, 240, 272);
// The lower panel maps 0–360 degrees of azimuth to x 240 down to 0 at 0.6667 pixels per degree;
// this vertical line marks var__main_sl.
var__main_m=(240.0 - 0.6667 * ParseOrZero(var__main_sl) * ParseOrZero(var__main_rad)).ToString(cul);
__main_frmgmmap.line (__main_frmgmmap.graphics, (int)ParseOrZero(var__main_m), 160, (int)ParseOrZero(var__main_m), 253, Color.FromArgb(-16743936), false, false);
var__main_m=(240.0 - 0.6667 * ParseOrZero(var__main_raz) * ParseOrZero(var__main_rad)).ToString(cul);
// Height is 46 pixels per 70 degrees from the base at 227; a dez of 35° gives 227 - 23 = 204.
var__main_n=(227.0 - 46.0 / 70 * ParseOrZero(var__main_dez) * ParseOrZero(var__main_rad)).ToString(cul);
__main_frmgmmap.circle (__main_frmgmmap.graphics, (int)ParseOrZero(var__main_m), (int)ParseOrZero(var__main_n), 4, Color.FromArgb(-10496), true);
// The horizon curve is sampled every 3 degrees, or every 6 on the smaller device, to keep the
// number of points down.
var__main_v = "3";
if (cPPC == "true") {
var__main_v = "6";
}
		var__main_a=ParseOrZero(var__main_v);
		var__main_b=0;
while (var__main_a>0?var__main_b<=360:var__main_b>=360) {
// var__main_eraz and var__main_edez are used directly, without the var__main_rad factor, so they
// are taken to be in degrees already.
__main_azimuth2equatorial((var__main_b / ParseOrZero(var__main_rad)).ToString(cul), "0", var__main_sl);
var__main_m=(240.0 - 0.6667 * ParseOrZero(var__main_eraz)).ToString(cul);
var__main_n=(223.0 - 46.0 / 70 * ParseOrZero(var__main_edez)).ToString(cul);
__main_frmgmmap.circle (__main_frmgmmap.graphics, (int)ParseOrZero(var__main_m), (int)ParseOrZero(var__main_n), 1, Color.FromArgb(-3750970), true);
		var__main_b += var__main_a;
}
// Puts back the default cursor set at the start; an exception stops before this line.
Cursor.Current = (bool.Parse("false".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default);
function_ret="";

}catch(Exception main_error){
ShowError(main_error, "__main_drawjupitermap");
function_ret="";

}
return function_ret;
}
}
}
