using System;
using System.Drawing;
using System.Windows.Forms;

using Dbasic.EnhancedControls;

namespace Dbasic 
{
	public partial class b4p
	 {
private string  __main_jddatetime(string var__main_jdt, string var__main_modus)
{
string a="";
string b="";
string c="";
string d="";
string e="";
string g="";
string i="";
string j="";
string k="";
string l="";
string m="";
string n="";
string o="";
string p="";
string q="";
string r="";
string s="";
bool t;
string u,w;
try {
q=(((var__main_jdt=="")?0:double.Parse(var__main_jdt, cul))+0.5).ToString(cul);
g=Math.Floor((double)((q=="")?0:double.Parse(q, cul))).ToString(cul);
j=(((q=="")?0:double.Parse(q, cul))-((g=="")?0:double.Parse(g, cul))).ToString(cul);
if ((((g=="")?0:double.Parse(g, cul))>=2299161)) {
l=Math.Floor((double)((((g=="")?0:double.Parse(g, cul))-1.86721625E+06)/36524.25)).ToString(cul);
m=(((g=="")?0:double.Parse(g, cul))+1+((l=="")?0:double.Parse(l, cul))-Math.Floor((double)(((l=="")?0:double.Parse(l, cul))/4))).ToString(cul);
}
if ((((g=="")?0:double.Parse(g, cul))<2299161))
{m=g;}
n=(((m=="")?0:double.Parse(m, cul))+1524).ToString(cul);
p=Math.Floor((double)((((n=="")?0:double.Parse(n, cul))-122.1)/365.25)).ToString(cul);
c=Math.Floor((double)(365.25*((p=="")?0:double.Parse(p, cul)))).ToString(cul);
i=Math.Floor((double)((((n=="")?0:double.Parse(n, cul))-((c=="")?0:double.Parse(c, cul)))/30.6001)).ToString(cul);
k=(((n=="")?0:double.Parse(n, cul))-((c=="")?0:double.Parse(c, cul))-Math.Floor((double)(30.6001*((i=="")?0:double.Parse(i, cul))))+((j=="")?0:double.Parse(j, cul))).ToString(cul);
if (((i=="")?0:double.Parse(i, cul))<=13) {
o=(((i=="")?0:double.Parse(i, cul))-1).ToString(cul);
r=(((p=="")?0:double.Parse(p, cul))-4716).ToString(cul);
}
if (((i=="")?0:double.Parse(i, cul))>13) {
o=(((i=="")?0:double.Parse(i, cul))-13).ToString(cul);
r=(((p=="")?0:double.Parse(p, cul))-4715).ToString(cul);
}
s=Math.Floor((double)((k=="")?0:double.Parse(k, cul))).ToString(cul);
k=((((k=="")?0:double.Parse(k, cul))-((s=="")?0:double.Parse(s, cul)))*24).ToString(cul);
t=false;
u=var__main_modus;
while (true) {
if (u=="1") {w=((b="D2".ToLower(cul))[0]=='d'?((int)((s=="")?0:double.Parse(s, cul))).ToString(b, cul):((s=="")?0:double.Parse(s, cul)).ToString(b, cul)) + "/"+((e="D2".ToLower(cul))[0]=='d'?((int)((o=="")?0:double.Parse(o, cul))).ToString(e, cul):((o=="")?0:double.Parse(o, cul)).ToString(e, cul)) + "/"+r+"  - "+__main_hours2hhmm(k); return w;}
if (u=="2") {w=((a="D2".ToLower(cul))[0]=='d'?((int)((s=="")?0:double.Parse(s, cul))).ToString(a, cul):((s=="")?0:double.Parse(s, cul)).ToString(a, cul)) + "/"+((d="D2".ToLower(cul))[0]=='d'?((int)((o=="")?0:double.Parse(o, cul))).ToString(d, cul):((o=="")?0:double.Parse(o, cul)).ToString(d, cul)); return w;}
if (u=="3") {w=__main_hours2hhmm(k); return w;}
if (t||!(u=="")) break;
u="0";}
w="";
}
catch (Exception v) {
ShowError(v, "" + ("__main_jddatetime"));w="";}
return w;
}

private string  __main_planetphysdata()
{
string a="";
string b="";
string c="";
string e;
try {
c=(((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))*Math.Cos((var__main_b_p=="")?0:double.Parse(var__main_b_p, cul))*Math.Cos((var__main_l_p=="")?0:double.Parse(var__main_l_p, cul))+((var__main_r_sun=="")?0:double.Parse(var__main_r_sun, cul))*Math.Cos((var__main_l_sun=="")?0:double.Parse(var__main_l_sun, cul))).ToString(cul);
a=(((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))*Math.Cos((var__main_b_p=="")?0:double.Parse(var__main_b_p, cul))*Math.Sin((var__main_l_p=="")?0:double.Parse(var__main_l_p, cul))+((var__main_r_sun=="")?0:double.Parse(var__main_r_sun, cul))*Math.Sin((var__main_l_sun=="")?0:double.Parse(var__main_l_sun, cul))).ToString(cul);

b=(((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))*Math.Sin((var__main_b_p=="")?0:double.Parse(var__main_b_p, cul))).ToString(cul);

var__main_re=Math.Sqrt(((c=="")?0:double.Parse(c, cul))*((c=="")?0:double.Parse(c, cul))+((a=="")?0:double.Parse(a, cul))*((a=="")?0:double.Parse(a, cul))+((b=="")?0:double.Parse(b, cul))*((b=="")?0:double.Parse(b, cul))).ToString(cul);

var__main_geo_b=Math.Asin(((b=="")?0:double.Parse(b, cul))/((var__main_re=="")?0:double.Parse(var__main_re, cul))).ToString(cul);

var__main_geo_l=__main_atnq(a, c);var__main_sd=(((var__main_sd0=="")?0:double.Parse(var__main_sd0, cul))/((var__main_re=="")?0:double.Parse(var__main_re, cul))*2).ToString(cul);

var__main_ph=Math.Acos((((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))*((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))+((var__main_re=="")?0:double.Parse(var__main_re, cul))*((var__main_re=="")?0:double.Parse(var__main_re, cul))-((var__main_r_sun=="")?0:double.Parse(var__main_r_sun, cul))*((var__main_r_sun=="")?0:double.Parse(var__main_r_sun, cul)))/(2*((var__main_r_p=="")?0:double.Parse(var__main_r_p, cul))*((var__main_re=="")?0:double.Parse(var__main_re, cul)))).ToString(cul);

var__main_el=Math.Acos(Math.Cos((var__main_geo_b=="")?0:double.Parse(var__main_geo_b, cul))*Math.Cos(((var__main_geo_l=="")?0:double.Parse(var__main_geo_l, cul))-((var__main_l_sun=="")?0:double.Parse(var__main_l_sun, cul)))).ToString(cul);
e="";
}
catch (Exception d) {
ShowError(d, "" + ("__main_planetphysdata"));e="";}
return e;
}

private string  __main_mnuephemcurrent_click()
{
string b;
try {
__main_labephem.Text=" Current Ephemerides [LT]";
__main_frmgalileanephem.show();
__main_lv1.SetRowColor(Color.FromArgb((int)Color.FromArgb(180, 230, 250).ToArgb()), Color.FromArgb(-1));
__main_jupiterephem(DateTime.Now.Ticks.ToString(cul));
__main_mnuephemcurrent.Enabled=bool.Parse("false".ToLower(cul));
__main_mnuephemmonthly.Enabled=bool.Parse("true".ToLower(cul));
__main_mnuupdateephem.Enabled=bool.Parse("true".ToLower(cul));
b="";
}
catch (Exception a) {
ShowError(a, "" + ("__main_mnuephemcurrent_click"));b="";}
return b;
}

private string  __main_parallacticangle(string var__main_ra, string var__main_de)
{
string b;
try {
b=Math.Atan(Math.Sin(((var__main_sl=="")?0:double.Parse(var__main_sl, cul))-((var__main_ra=="")?0:double.Parse(var__main_ra, cul)))/(Math.Tan((var__main_gb=="")?0:double.Parse(var__main_gb, cul))*Math.Cos((var__main_de=="")?0:double.Parse(var__main_de, cul))-Math.Sin((var__main_de=="")?0:double.Parse(var__main_de, cul))*Math.Cos(((var__main_sl=="")?0:double.Parse(var__main_sl, cul))-((var__main_ra=="")?0:double.Parse(var__main_ra, cul))))).ToString(cul);
}
catch (Exception a) {
ShowError(a, "" + ("__main_parallacticangle"));b="";}
return b;
}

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
while (true) {
if (c==var__main_honyaku)
{__main_reg.RootKey(2147483649u);
__main_reg.SetStringValue(var__main_regkey, "Owner", var__main_honyaku);
((int)MessageBox.Show("The software is now registered. Thank you!", " Shareware Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1)).ToString(cul);
__main_mnuregister.Enabled=bool.Parse("false".ToLower(cul));e="";return e;}
if (c=="") {b=true;
} else {((int)MessageBox.Show("Wrong registration key!", " Shareware Info", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1)).ToString(cul);
b=true;}
if (b||!(c=="")) break;
c="0";}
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
__main_timer1.Interval=(int)((var__main_value=="")?0:double.Parse(var__main_value, cul)*1000);
return "";
}
catch (Exception a) {
ShowError(a, "" + ("__main_cmbgminterval_selectionchanged"));return "";}
}

private string  __main_mnutoday_click()
{
string b;
try {
__main_laboverview.Text=" Tonight (Local Times)";
__main_frmgmoverview.show();
__main_juliandate(DateTime.Now.Ticks.ToString(cul));
if ((((var__main_jd=="")?0:double.Parse(var__main_jd, cul))-Math.Floor((double)((var__main_jd=="")?0:double.Parse(var__main_jd, cul)))>((var__main_deltat=="")?0:double.Parse(var__main_deltat, cul))))
{__main_drawmoonplot(0.25.ToString(cul), 0.5833333333333334.ToString(cul), 0.041666666666666664.ToString(cul), Math.Floor((double)(((var__main_jd=="")?0:double.Parse(var__main_jd, cul))+1)).ToString(cul), "false");
} else
{__main_drawmoonplot(0.25.ToString(cul), 0.5833333333333334.ToString(cul), 0.041666666666666664.ToString(cul), Math.Floor((double)((var__main_jd=="")?0:double.Parse(var__main_jd, cul))).ToString(cul), "false");
}b="";
}
catch (Exception a) {
ShowError(a, "" + ("__main_mnutoday_click"));b="";}
return b;
}

private string  __main_mnuupdateearth_click()
{
string b;
try {
__main_juliandate(DateTime.Now.Ticks.ToString(cul));
__main_galilean();
__main_azimuth(var__main_raz, var__main_dez);
__main_earthview();
b="";
}
catch (Exception a) {
ShowError(a, "" + ("__main_mnuupdateearth_click"));b="";}
return b;
}

private string  __main_mnubacklight_click()
{
string b;
try {
var__main_backlight=(!(var__main_backlight.ToLower(cul)=="true")).ToString(cul).ToLower(cul);

if (var__main_backlight.ToLower(cul)=="true")
{__main_hard.BackLightOn();
} else
{__main_hard.BackLightNormal();
}
__main_mnubacklight.Checked=bool.Parse(var__main_backlight.ToLower(cul));
b="";
}
catch (Exception a) {
ShowError(a, "" + ("__main_mnubacklight_click"));b="";}
return b;
}

private string  __main_atnq(string var__main_x, string var__main_y)
{
string a="";
string c;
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
c=a;
}
catch (Exception b) {
ShowError(b, "" + ("__main_atnq"));c="";}
return c;
}

private string  __main_frmgmmoons_mousedown(string var__main_x, string var__main_y)
{
string a="";
string b="";
string c="";
string e;
try {
if (((var__main_y=="")?0:double.Parse(var__main_y, cul))<80)
{double g=Math.Floor((double)((((var__main_x=="")?0:double.Parse(var__main_x, cul))/240*4)));
c=g.ToString(cul);

__main_labbar.Left=(int)((c=="")?0:double.Parse(c, cul)*60);

__main_frmgmmoons.line(__main_frmgmmoons.graphics, 0, 85, 240, 270, Color.FromArgb(-16777216), true, true);
__main_frmgmmoons.drawString(__main_frmgmmoons.graphics, ((string[,])var__main_mparam)[(int)(((c=="")?0:double.Parse(c, cul))+1), 0]+" (Atmosphere: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 12, true)+")", 9, 5, 86, 400, 400, Color.FromArgb(-1));
__main_frmgmmoons.line(__main_frmgmmoons.graphics, 0, 105, 240, 105, Color.FromArgb(-1), false, false);
b+="Mass: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 0, true)+" kg\r\n";
b+="Equatorial radius: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 1, true)+" km\r\n";
b+="Mean density: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 2, true)+" g/cm"+((char)(179)).ToString(cul)+"\r\n";
b+="Mean distance: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 3, true)+" km\r\n";
b+="Rotational/orbital period: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 4, true)+" days\r\n";
b+="Mean orbital velocity: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 6, true)+" km/s\r\n";
b+="Orbital eccentricity: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 7, true)+"\r\n";
b+="Orbital inclination: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 8, true)+((char)(176)).ToString(cul)+"\r\n";
b+="Escape velocity: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 9, true)+" km/s\r\n";
b+="Geometric albedo: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 10, true)+"\r\n";
b+="Magnitude: "+(string)__main_tblmoons.GetCell(__main_tblmoons.TableStyles[0].GridColumnStyles[(int)((c=="")?0:double.Parse(c, cul))].MappingName, 11, true)+" mv";
__main_frmgmmoons.drawString(__main_frmgmmoons.graphics, b, 9, 5, 110, 400, 400, Color.FromArgb(-1));
}
e="";
}
catch (Exception d) {
ShowError(d, "" + ("__main_frmgmmoons_mousedown"));e="";}
return e;
}

private string  __main_physephem(string var__main_p, string var__main_r, string var__main_d)
{
string a="";
string b="";
string c="";
string d="";
string e="";
string g="";
string i="";
string j="";
string k="";
string m;
try {
e=(((var__main_jd=="")?0:double.Parse(var__main_jd, cul))-2451545-0.005775518*((var__main_re=="")?0:double.Parse(var__main_re, cul))).ToString(cul);

d=(((e=="")?0:double.Parse(e, cul))/(36525)).ToString(cul);

g=(43.3+870.27*((e=="")?0:double.Parse(e, cul))+1.291*((d=="")?0:double.Parse(d, cul))).ToString(cul);

b=(268.05-0.009*((d=="")?0:double.Parse(d, cul))+0.116*((d=="")?0:double.Parse(d, cul))).ToString(cul);

i=(64.49+0.003*((d=="")?0:double.Parse(d, cul))-0.018*((d=="")?0:double.Parse(d, cul))).ToString(cul);

g=__main_pai((((g=="")?0:double.Parse(g, cul))/((var__main_rad=="")?0:double.Parse(var__main_rad, cul))).ToString(cul));
b=__main_pai((((b=="")?0:double.Parse(b, cul))/((var__main_rad=="")?0:double.Parse(var__main_rad, cul))).ToString(cul));
i=__main_pai((((i=="")?0:double.Parse(i, cul))/((var__main_rad=="")?0:double.Parse(var__main_rad, cul))).ToString(cul));

k=(Math.Cos((i=="")?0:double.Parse(i, cul))*Math.Sin(((b=="")?0:double.Parse(b, cul))-((var__main_r=="")?0:double.Parse(var__main_r, cul)))).ToString(cul);

a=(Math.Sin((i=="")?0:double.Parse(i, cul))*Math.Cos((var__main_d=="")?0:double.Parse(var__main_d, cul))-Math.Cos((i=="")?0:double.Parse(i, cul))*Math.Sin((var__main_d=="")?0:double.Parse(var__main_d, cul))*Math.Cos(((b=="")?0:double.Parse(b, cul))-((var__main_r=="")?0:double.Parse(var__main_r, cul)))).ToString(cul);

c=(0-Math.Sin((i=="")?0:double.Parse(i, cul))*Math.Sin((var__main_d=="")?0:double.Parse(var__main_d, cul))-Math.Cos((i=="")?0:double.Parse(i, cul))*Math.Cos((var__main_d=="")?0:double.Parse(var__main_d, cul))*Math.Cos(((b=="")?0:double.Parse(b, cul))-((var__main_r=="")?0:double.Parse(var__main_r, cul)))).ToString(cul);
var__main_rot=__main_atnq(k, a);var__main_pde=Math.Asin((c=="")?0:double.Parse(c, cul)).ToString(cul);
k=(0-Math.Cos((i=="")?0:double.Parse(i, cul))*Math.Sin((var__main_d=="")?0:double.Parse(var__main_d, cul))+Math.Sin((i=="")?0:double.Parse(i, cul))*Math.Cos((var__main_d=="")?0:double.Parse(var__main_d, cul))*Math.Cos(((b=="")?0:double.Parse(b, cul))-((var__main_r=="")?0:double.Parse(var__main_r, cul)))).ToString(cul);

a=(Math.Cos((var__main_d=="")?0:double.Parse(var__main_d, cul))*Math.Sin(((b=="")?0:double.Parse(b, cul))-((var__main_r=="")?0:double.Parse(var__main_r, cul)))).ToString(cul);
c=k;

j=__main_atnq(k, a);

var__main_cm=__main_pai((((g=="")?0:double.Parse(g, cul))-((j=="")?0:double.Parse(j, cul))).ToString(cul));
m="";
}
catch (Exception l) {
ShowError(l, "" + ("__main_physephem"));m="";}
return m;
}

private string  __main_mnugmephem_click()
{
string b;
try {
__main_labephem.Text=" Current Ephemerides [LT]";
__main_frmgalileanephem.show();
__main_lv1.SetRowColor(Color.FromArgb((int)Color.FromArgb(180, 230, 250).ToArgb()), Color.FromArgb(-1));
__main_jupiterephem(DateTime.Now.Ticks.ToString(cul));
__main_mnuupdateephem.Enabled=bool.Parse("true".ToLower(cul));
b="";
}
catch (Exception a) {
ShowError(a, "" + ("__main_mnugmephem_click"));b="";}
return b;
}
}
}
