/*
 * Draws the Galilean-moon panel on __main_frmgalilean and provides two small helpers, one that
 * reads the local UTC offset and one that opens the location form. __main_plotmoonorbits first
 * calls __main_azimuth and __main_physephem, then draws the date, time, CM-II, Great Red Spot,
 * azimuth and altitude text from shared var__main_* fields, and then plots moons 1 to 4. When
 * var__main_orbit is "true" it draws a top-down orbit view from var__main_uj and var__main_rd;
 * otherwise it draws a sky view from var__main_jx and var__main_jy, rotated through
 * __main_rotatepoint and oriented by var__main_orient. Each plotted position is written back into
 * var__main_xy for other code to read. All numbers are kept as strings and parsed with cul, with
 * "" treated as 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Dbasic
{
	public partial class b4p
    {    
private string __main_plotmoonorbits(string var__main_xc,string var__main_yc)
{
string _plotmoonorbits= "";//ignore
// Every working value is a string that is parsed with cul each time it is used. The catch block
// saves these 30 names into localVars in a fixed order, and the restore block below reads them
// back by the same index.
string _aboveFormat= "",_azFormat= "",_jy4= "",_jx4= "",_belowFormat= "",_jy3= "",_tiltFormat= "",_orbitLabel= "",_x= "",_moonLabel= "",_clatFormat= "",_jx1= "",_jy1= "",_paraFormat= "",_jx3= "",_jx2= "",_phase= "",_cmFormat= "",_jy2= "",_angle= "",_rotation= "",_sinAngle= "",_cosAngle= "",_radiusX= "",_radiusY= "",_y= "",_orbitRadius= "",_moon= "",_parAngle= "",_scale= "";
// Set to 1 only once the sky-view moon loop is entered. While it is 0, an exception goes to
// ShowError instead of the save-and-reenter path.
int _pc_plotmoonorbits = 0;
// Holds the loop counter as a number. _moon keeps the same count as a string for indexing, and
// only _moon is saved on error.
double _moonCount;
try {
// A nonzero err__main_plotmoonorbits means this call is the re-entry made from the catch block.
// Indices 29 down to 0 mirror the localVars array built there, so both lists must change together.
if (err__main_plotmoonorbits > 0 ) {
_scale = localVars[29];
_parAngle = localVars[28];
_moon = localVars[27];
_orbitRadius = localVars[26];
_y = localVars[25];
_radiusY = localVars[24];
_radiusX = localVars[23];
_cosAngle = localVars[22];
_sinAngle = localVars[21];
_rotation = localVars[20];
_angle = localVars[19];
_jy2 = localVars[18];
_cmFormat = localVars[17];
_phase = localVars[16];
_jx2 = localVars[15];
_jx3 = localVars[14];
_paraFormat = localVars[13];
_jy1 = localVars[12];
_jx1 = localVars[11];
_clatFormat = localVars[10];
_moonLabel = localVars[9];
_x = localVars[8];
_orbitLabel = localVars[7];
_tiltFormat = localVars[6];
_jy3 = localVars[5];
_belowFormat = localVars[4];
_jx4 = localVars[3];
_jy4 = localVars[2];
_azFormat = localVars[1];
_aboveFormat = localVars[0];
// The catch block always stores 1 here, so a re-entry clears the flag and returns "" without
// drawing again. The failed drawing simply stops.
if (err__main_plotmoonorbits == 1) {
err__main_plotmoonorbits = 0;
_plotmoonorbits = ("");return _plotmoonorbits;
}
}
// Neither call's results are assigned in this method. Every shared var__main_* value read below is
// left as it is by other code, so these calls must stay ahead of the drawing.
__main_azimuth(var__main_raz,var__main_dez);
__main_physephem("5",var__main_raz,var__main_dez);
__main_frmgalilean.line(__main_frmgalilean.graphics,(0),0,(240),270,Color.FromArgb(-16777216),true,true);
// var__main_lnow holds a tick count as a double string, cast to long. An empty value gives tick 0,
// which is midnight on 1 January of year 1.
__main_frmgalilean.drawString(__main_frmgalilean.graphics,new DateTime((long)(var__main_lnow == "" ? 0d : double.Parse(var__main_lnow, cul)))
.ToString(dateFormat,cul),8,(5),45,(400),400,Color.FromArgb(-3750970));
__main_frmgalilean.drawString(__main_frmgalilean.graphics,new DateTime((long)(var__main_lnow == "" ? 0d : double.Parse(var__main_lnow, cul)))
.ToString(timeFormat,cul),8,(5),(60),(400),400,Color.FromArgb(-3750970));
// Enabled formats as "True" or "False", so after lowercasing the label appears only while
// __main_timer1 is running.
if ((__main_timer1.Enabled)
.ToString(cul).ToLower(cul).ToLower(cul) == ("true") ) {
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("animated"),8,(5),(75),(400),400,Color.FromArgb(-65536));
}
// The format string is lowercased, and a leading 'd' switches to an int cast because "d"
// formatting accepts only integers. With "n1" the double branch is taken: cm 2 and rad 50 show as
// "100.0°".
_cmFormat = "N1".ToLower(cul);
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("CM-II: ") + (_cmFormat[0]!='d'
 ? ((var__main_cm == "" ? 0d : double.Parse(var__main_cm, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(_cmFormat,cul)
 : ((int) ((var__main_cm == "" ? 0d : double.Parse(var__main_cm, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)))).ToString(_cmFormat,cul))
 + ('°')
.ToString(cul),8,(5),(190),(400),400,Color.FromArgb(-3750970));
// Both bounds are strict. A product of exactly 40 or 210 shows "GRS: hidden".
if (((var__main_cm == "" ? 0d : double.Parse(var__main_cm, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) > (40)) && ((var__main_cm == "" ? 0d : double.Parse(var__main_cm, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)) < (210)) ) {
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("GRS: visible"),8,(5),(205),(400),400,Color.FromArgb(-3750970));
}
else {
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("GRS: hidden"),8,(5),(205),(400),400,Color.FromArgb(-3750970));
}
// __main_nextgrstransit receives the same cm*rad product as a culture-formatted string.
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("Next transit in: ") + (__main_nextgrstransit(((var__main_cm == "" ? 0d : double.Parse(var__main_cm, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)))
.ToString(cul)))
,8,(5),(220),(400),400,Color.FromArgb(-3750970));
_azFormat = "N1".ToLower(cul);
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("Azimuth: ") + (_azFormat[0]!='d'
 ? ((var__main_az == "" ? 0d : double.Parse(var__main_az, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(_azFormat,cul)
 : ((int) ((var__main_az == "" ? 0d : double.Parse(var__main_az, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)))).ToString(_azFormat,cul))
 + ('°')
.ToString(cul),8,(156),(205),(400),400,Color.FromArgb(-3750970));
// A var__main_ho of exactly 0 takes the else branch and shows "0.0° below horizon".
if ((var__main_ho == "" ? 0d : double.Parse(var__main_ho, cul)) > (0)) {
_aboveFormat = "N1".ToLower(cul);
__main_frmgalilean.drawString(__main_frmgalilean.graphics,(_aboveFormat[0]!='d'
 ? ((var__main_ho == "" ? 0d : double.Parse(var__main_ho, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(_aboveFormat,cul)
 : ((int) ((var__main_ho == "" ? 0d : double.Parse(var__main_ho, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)))).ToString(_aboveFormat,cul))
 + ('°')
.ToString(cul) + (" above horizon"),8,(135),(220),(400),400,Color.FromArgb(-3750970));
}
else {
_belowFormat = "N1".ToLower(cul);
// Math.Abs drops the sign because the text already says "below".
__main_frmgalilean.drawString(__main_frmgalilean.graphics,(_belowFormat[0]!='d'
 ? (Math.Abs(var__main_ho == "" ? 0d : double.Parse(var__main_ho, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(_belowFormat,cul)
 : ((int) (Math.Abs(var__main_ho == "" ? 0d : double.Parse(var__main_ho, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)))).ToString(_belowFormat,cul))
 + ('°')
.ToString(cul) + (" below horizon"),8,(135),(220),(400),400,Color.FromArgb(-3750970));
}
// The comparison ignores case, so "True" also selects the top-down orbit view. Any other value,
// including "", selects the sky view.
if ((var__main_orbit)
.ToLower(cul) == ("true") ) {
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("View on North"),8,(165),(45),(400),400,Color.FromArgb(-3750970));
__main_frmgalilean.circle(__main_frmgalilean.graphics,(int) (var__main_xc == "" ? 0d : double.Parse(var__main_xc, cul)),(int) (var__main_yc == "" ? 0d : double.Parse(var__main_yc, cul)),4,Color.FromArgb(-10496),true);
_scale = ("2.5");
_moon = ("1");
_moonCount = double.Parse(_moon, cul);
// Moons are indexed 1 to 4, so index 0 of var__main_uj, var__main_rd, var__main_mparam and
// var__main_xy is never read or written here.
while (_moonCount <= (4)) {
// _sinAngle and _cosAngle both read var__main_uj[moon], and _radiusX and _radiusY both read
// var__main_rd[moon]. The x and y calculations therefore use one angle and one radius. A null or
// empty entry counts as 0.
_sinAngle = (((string[])var__main_uj)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_radiusX = (((string[])var__main_rd)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
// The x offset is sin(angle)*radius*scale and the y offset is cos(angle)*radius*scale. With
// xc=100, yc=100, angle 0 and radius 10, the moon lands at (100, 125).
_x = (((var__main_xc == "" ? 0d : double.Parse(var__main_xc, cul)) + Math.Sin(_sinAngle == null ? 0d : double.Parse((_sinAngle == "" ? "0" : _sinAngle), cul)) * (_radiusX == null ? 0d : double.Parse((_radiusX == "" ? "0" : _radiusX), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)))
.ToString(cul));
_cosAngle = (((string[])var__main_uj)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_radiusY = (((string[])var__main_rd)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_y = (((var__main_yc == "" ? 0d : double.Parse(var__main_yc, cul)) + Math.Cos(_cosAngle == null ? 0d : double.Parse((_cosAngle == "" ? "0" : _cosAngle), cul)) * (_radiusY == null ? 0d : double.Parse((_radiusY == "" ? "0" : _radiusY), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)))
.ToString(cul));
_orbitRadius = (((string[])var__main_rd)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
// The orbit ring radius is truncated to int after adding 1. Radius 10 gives (int)(25+1) = 26
// pixels.
__main_frmgalilean.circle(__main_frmgalilean.graphics,(int) (var__main_xc == "" ? 0d : double.Parse(var__main_xc, cul)),(int) (var__main_yc == "" ? 0d : double.Parse(var__main_yc, cul)),(int) ((_orbitRadius == null ? 0d : double.Parse((_orbitRadius == "" ? "0" : _orbitRadius), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)) + 1),Color.FromArgb(-3750970),false);
__main_frmgalilean.circle(__main_frmgalilean.graphics,(int) (_x == "" ? 0d : double.Parse(_x, cul)),(int) (_y == "" ? 0d : double.Parse(_y, cul)),(2),Color.FromArgb(-1),true);
_orbitLabel = (((string[,])var__main_mparam)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul)), 1]);
__main_frmgalilean.drawString(__main_frmgalilean.graphics,(_orbitLabel == null ? "" : _orbitLabel)
,8,(int) ((_x == "" ? 0d : double.Parse(_x, cul)) - 2),(int) ((_y == "" ? 0d : double.Parse(_y, cul)) + 2),(400),400,Color.FromArgb(-1));
((string[,])var__main_xy)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul)), 1] = (_x);
((string[,])var__main_xy)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul)), 2] = (_y);
_moonCount = _moonCount + (1);
_moon = _moonCount.ToString(cul);
}
}
else {
// _pc_plotmoonorbits is still 0 in the orbit view, so an exception there ends in ShowError. In the
// sky view it ends in the silent re-entry.
_scale = ("4.4");
_tiltFormat = "N2".ToLower(cul);
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("Tilt ") + (_tiltFormat[0]!='d'
 ? ((var__main_rot == "" ? 0d : double.Parse(var__main_rot, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(_tiltFormat,cul)
 : ((int) ((var__main_rot == "" ? 0d : double.Parse(var__main_rot, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)))).ToString(_tiltFormat,cul))
 + ('°')
.ToString(cul),8,(175),(60),(400),400,Color.FromArgb(-3750970));
_clatFormat = "N2".ToLower(cul);
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("CLat ") + (_clatFormat[0]!='d'
 ? ((var__main_pde == "" ? 0d : double.Parse(var__main_pde, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(_clatFormat,cul)
 : ((int) ((var__main_pde == "" ? 0d : double.Parse(var__main_pde, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)))).ToString(_clatFormat,cul))
 + ('°')
.ToString(cul),8,(175),(75),(400),400,Color.FromArgb(-3750970));
if ((var__main_pag)
.ToLower(cul) == ("true") ) {
// When var__main_pag is "true", the sky view is turned by var__main_rot minus the parallactic
// angle, and that angle is also shown. Otherwise only var__main_rot is passed through __main_pai.
_parAngle = (__main_parallacticangle(var__main_raz,var__main_dez));
_rotation = (__main_pai(((var__main_rot == "" ? 0d : double.Parse(var__main_rot, cul)) - (_parAngle == "" ? 0d : double.Parse(_parAngle, cul)))
.ToString(cul)));
_paraFormat = "N2".ToLower(cul);
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("ParA ") + (_paraFormat[0]!='d'
 ? ((_parAngle == "" ? 0d : double.Parse(_parAngle, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul))).ToString(_paraFormat,cul)
 : ((int) ((_parAngle == "" ? 0d : double.Parse(_parAngle, cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad, cul)))).ToString(_paraFormat,cul))
 + ('°')
.ToString(cul),8,(172),(190),(400),400,Color.FromArgb(-3750970));
}
else {
_rotation = (__main_pai(var__main_rot));
}
__main_frmgalilean.circle(__main_frmgalilean.graphics,(int) (var__main_xc == "" ? 0d : double.Parse(var__main_xc, cul)),(int) (var__main_yc == "" ? 0d : double.Parse(var__main_yc, cul)),4,Color.FromArgb(-10496),true);
_moon = ("1");
_moonCount = double.Parse(_moon, cul);
while (_moonCount <= (4)) {
 // From here on, an exception saves the locals and re-enters the method, and that re-entry returns
 // "" at once.
 _pc_plotmoonorbits = 1;
bool _placed = (false);
// Orientation cases "1" and "4" print "North is up", and "2" and "3" print "South is up". They
// differ only in the signs applied to var__main_xg and var__main_yg. The label is redrawn on every
// moon pass.
string _orientation = (var__main_orient);
while (true) {
if (_orientation == ("1")) {
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("North is up"),8,(175),(45),(400),400,Color.FromArgb(-3750970));
_jx1 = (((string[])var__main_jx)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_x = (((_jx1 == null ? 0d : double.Parse((_jx1 == "" ? "0" : _jx1), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)))
.ToString(cul));
_jy1 = (((string[])var__main_jy)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_y = (((_jy1 == null ? 0d : double.Parse((_jy1 == "" ? "0" : _jy1), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)))
.ToString(cul));
// The scaled point is passed as strings. Its rotated result is read back afterwards from the
// shared var__main_xg and var__main_yg.
__main_rotatepoint(_x,("0"),_y,("0"),("0"),_rotation);
// Case 1 adds xg and subtracts yg, so a positive yg moves the moon upward on screen.
_x = (((var__main_xc == "" ? 0d : double.Parse(var__main_xc, cul)) + (var__main_xg == "" ? 0d : double.Parse(var__main_xg, cul)))
.ToString(cul));
_y = (((var__main_yc == "" ? 0d : double.Parse(var__main_yc, cul)) - (var__main_yg == "" ? 0d : double.Parse(var__main_yg, cul)))
.ToString(cul));
_placed = (true);
}
else if (_orientation == ("2")) {
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("South is up"),8,(175),(45),(400),400,Color.FromArgb(-3750970));
_jx2 = (((string[])var__main_jx)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_x = (((_jx2 == null ? 0d : double.Parse((_jx2 == "" ? "0" : _jx2), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)))
.ToString(cul));
_jy2 = (((string[])var__main_jy)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_y = (((_jy2 == null ? 0d : double.Parse((_jy2 == "" ? "0" : _jy2), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)))
.ToString(cul));
__main_rotatepoint(_x,("0"),_y,("0"),("0"),_rotation);
_x = (((var__main_xc == "" ? 0d : double.Parse(var__main_xc, cul)) - (var__main_xg == "" ? 0d : double.Parse(var__main_xg, cul)))
.ToString(cul));
_y = (((var__main_yc == "" ? 0d : double.Parse(var__main_yc, cul)) + (var__main_yg == "" ? 0d : double.Parse(var__main_yg, cul)))
.ToString(cul));
_placed = (true);
}
else if (_orientation == ("3")) {
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("South is up"),8,(175),(45),(400),400,Color.FromArgb(-3750970));
_jx3 = (((string[])var__main_jx)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_x = (((_jx3 == null ? 0d : double.Parse((_jx3 == "" ? "0" : _jx3), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)))
.ToString(cul));
_jy3 = (((string[])var__main_jy)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_y = (((_jy3 == null ? 0d : double.Parse((_jy3 == "" ? "0" : _jy3), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)))
.ToString(cul));
__main_rotatepoint(_x,("0"),_y,("0"),("0"),_rotation);
_x = (((var__main_xc == "" ? 0d : double.Parse(var__main_xc, cul)) + (var__main_xg == "" ? 0d : double.Parse(var__main_xg, cul)))
.ToString(cul));
_y = (((var__main_yc == "" ? 0d : double.Parse(var__main_yc, cul)) + (var__main_yg == "" ? 0d : double.Parse(var__main_yg, cul)))
.ToString(cul));
_placed = (true);
}
else if (_orientation == ("4")) {
__main_frmgalilean.drawString(__main_frmgalilean.graphics,("North is up"),8,(175),(45),(400),400,Color.FromArgb(-3750970));
_jx4 = (((string[])var__main_jx)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_x = (((_jx4 == null ? 0d : double.Parse((_jx4 == "" ? "0" : _jx4), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)))
.ToString(cul));
_jy4 = (((string[])var__main_jy)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
_y = (((_jy4 == null ? 0d : double.Parse((_jy4 == "" ? "0" : _jy4), cul)) * (_scale == "" ? 0d : double.Parse(_scale, cul)))
.ToString(cul));
__main_rotatepoint(_x,("0"),_y,("0"),("0"),_rotation);
_x = (((var__main_xc == "" ? 0d : double.Parse(var__main_xc, cul)) - (var__main_xg == "" ? 0d : double.Parse(var__main_xg, cul)))
.ToString(cul));
_y = (((var__main_yc == "" ? 0d : double.Parse(var__main_yc, cul)) - (var__main_yg == "" ? 0d : double.Parse(var__main_yg, cul)))
.ToString(cul));
_placed = (true);
}
// An empty orientation is rewritten to "0" and tried once more. "0", null or any unmatched value
// then exits without placing anything, so _x and _y keep the previous moon's position, or ""
// (pixel 0) for the first moon.
if (_placed || !(_orientation == "")) break;
_orientation = ("0");
}
_angle = (((string[])var__main_uj)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul))]);
// Only when __main_pai of the moon's var__main_uj angle lies strictly between 3 and 3.3 is the
// matching-pixel dot drawn in the hub circle's colour instead of in -16777216.
_phase = (__main_pai(_angle == null ? "" : _angle));
if (((_phase == "" ? 0d : double.Parse(_phase, cul)) > (3)) && ((_phase == "" ? 0d : double.Parse(_phase, cul)) < (3.3)) ) {
// The pixel under the moon is compared with the reference pixel at (var__main_x0, var__main_y0). A
// match picks the coloured dot and any difference picks the -1 dot. A position outside the bitmap
// makes GetPixel throw, and the catch turns that into a silent return.
if (__main_frmgalilean.bitmap.GetPixel((int) (_x == "" ? 0d : double.Parse(_x, cul)),(int) (_y == "" ? 0d : double.Parse(_y, cul))).ToArgb()
.ToString(cul) == __main_frmgalilean.bitmap.GetPixel((int) (var__main_x0 == "" ? 0d : double.Parse(var__main_x0, cul)),(int) (var__main_y0 == "" ? 0d : double.Parse(var__main_y0, cul))).ToArgb()
.ToString(cul)) {
__main_frmgalilean.circle(__main_frmgalilean.graphics,(int) (_x == "" ? 0d : double.Parse(_x, cul)),(int) (_y == "" ? 0d : double.Parse(_y, cul)),(1),Color.FromArgb(-10496),true);
}
else {
__main_frmgalilean.circle(__main_frmgalilean.graphics,(int) (_x == "" ? 0d : double.Parse(_x, cul)),(int) (_y == "" ? 0d : double.Parse(_y, cul)),(1),Color.FromArgb(-1),true);
}
}
else {
if (__main_frmgalilean.bitmap.GetPixel((int) (_x == "" ? 0d : double.Parse(_x, cul)),(int) (_y == "" ? 0d : double.Parse(_y, cul))).ToArgb()
.ToString(cul) == __main_frmgalilean.bitmap.GetPixel((int) (var__main_x0 == "" ? 0d : double.Parse(var__main_x0, cul)),(int) (var__main_y0 == "" ? 0d : double.Parse(var__main_y0, cul))).ToArgb()
.ToString(cul)) {
__main_frmgalilean.circle(__main_frmgalilean.graphics,(int) (_x == "" ? 0d : double.Parse(_x, cul)),(int) (_y == "" ? 0d : double.Parse(_y, cul)),(1),Color.FromArgb(-16777216),true);
}
else {
__main_frmgalilean.circle(__main_frmgalilean.graphics,(int) (_x == "" ? 0d : double.Parse(_x, cul)),(int) (_y == "" ? 0d : double.Parse(_y, cul)),(1),Color.FromArgb(-1),true);
}
}
((string[,])var__main_xy)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul)), 1] = (_x);
((string[,])var__main_xy)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul)), 2] = (_y);
// The label comes from column 1 of var__main_mparam and is drawn 3 pixels left of and 10 pixels
// below the dot. A null entry is drawn as "".
_moonLabel = (((string[,])var__main_mparam)[(int) (_moon == "" ? 0d : double.Parse(_moon, cul)), 1]);
__main_frmgalilean.drawString(__main_frmgalilean.graphics,(_moonLabel == null ? "" : _moonLabel)
,8,(int) ((_x == "" ? 0d : double.Parse(_x, cul)) - 3),(int) ((_y == "" ? 0d : double.Parse(_y, cul)) + 10),(400),400,Color.FromArgb(-1));
_moonCount = _moonCount + (1);
_moon = _moonCount.ToString(cul);
}
}
_plotmoonorbits = ("");return _plotmoonorbits;
}
catch (Exception err)
{
// After a failure inside the sky-view loop, the locals are saved in the order the restore block
// reads them, and the method calls itself. That call sees err__main_plotmoonorbits equal to 1 and
// returns "" at once.
if (_pc_plotmoonorbits>0) { 
lastError = err;
err__main_plotmoonorbits = _pc_plotmoonorbits;
localVars = new string[]{_aboveFormat,_azFormat,_jy4,_jx4,_belowFormat,_jy3,_tiltFormat,_orbitLabel,_x,_moonLabel,_clatFormat,_jx1,_jy1,_paraFormat,_jx3,_jx2,_phase,_cmFormat,_jy2,_angle,_rotation,_sinAngle,_cosAngle,_radiusX,_radiusY,_y,_orbitRadius,_moon,_parAngle,_scale};
return __main_plotmoonorbits(var__main_xc,var__main_yc);
}
ShowError(err,"__main_plotmoonorbits");_plotmoonorbits = ""; return _plotmoonorbits;
}
}
private string __main_gettimezone()
{
string _zone= "";//ignore
try {
 // The Replace calls leave "zzz" unchanged. "zzz" formats the local offset such as "+02:00", and
 // the colon is then swapped for a dot, giving "+02.00".
 timeFormat = ("zzz".Replace("M","m").Replace("S","s").Replace("T","t"));
 var__main_zt = new DateTime(System.DateTime.Now.Ticks)
.ToString(timeFormat,cul).Replace(":",".");
 // The shared timeFormat is overwritten with "HH:mm:ss" whatever it held before. Later time
 // labels, such as the one in __main_plotmoonorbits, use this value.
 timeFormat = ("HH:mm:ss".Replace("M","m").Replace("S","s").Replace("T","t"));
 // The result is both stored in var__main_zt and returned.
 _zone = (var__main_zt);return _zone;
}
catch (Exception err)
{
ShowError(err,"__main_gettimezone");_zone = ""; return _zone;
}
}
private string __main_mnulocation_click()
{
string _ignore= "";//ignore
try {
 // The handler only shows __main_frmgmlocation and returns "". A failure goes to ShowError.
 __main_frmgmlocation.show();
 _ignore = ("");return _ignore;
}
catch (Exception err)
{
ShowError(err,"__main_mnulocation_click");_ignore = ""; return _ignore;
}
}
}
}
