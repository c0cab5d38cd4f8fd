/*
 * Event handlers and display routines for a Jupiter and Galilean-moon viewer, all sharing the
 * class's string-typed state fields (var__main_jd, var__main_x0/y0, var__main_mode,
 * var__main_interval and others) that are parsed to doubles on use, with an empty string read as
 * 0. The monthly table fills lv2 with 31 daily rows and sets var__main_mode to "month", the detail
 * handler turns a selected row back into a date for lv1 and sets "detail", and the save handler
 * picks which list and file name to write from that mode. The settings-close, keypress and edge
 * handlers change shared state and then redraw through __main_plotmoonorbits. Every method catches
 * any exception, passes it to ShowError with its own name and returns an empty string.
 */
using System;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Draws picture 8 of __main_imagelist3 into a 240x120 area at y=20 of the data form,
		/// writes a fixed multi-line fact sheet into __main_txtgmdata, and shows the form.
		/// </summary>
		private string __main_mnugmdata_click()
		{
			string ret="";
			try{
				__main_frmgalileandata.drawImage(__main_frmgalileandata.graphics,Other.GetBitmapFromString(__main_imagelist3[8]),0,20,240,120);
				ret+="Semi-major axis: 5.202603 AU\r\n";
				ret+="Perihelion distance: 4.950304 AU\r\n";
				ret+="Aphelion distance: 5.454903 AU\r\n";
				ret+="Sidereal period: 11.8626 years\r\n";
				ret+="Equator diameter: 142985 km\r\n";
				ret+="Equator circumference: 449200 km\r\n";
				ret+="Orbit length: 4890 million km\r\n";
				ret+="Eccentricity: 0.04850550\r\n";
				ret+="Average orbit speed: 13.06 km/s\r\n";
				ret+="Axial rotation: 0.41354 days\r\n";
				ret+="Rotation speed: 12573.35 m/s (eqt)\r\n";
				// The degree, superscript and other special characters are appended as separate
				// chars converted with the shared culture cul.
				ret+="Inclination Eqt-Orb: 3.13"+'°'.ToString(cul)+"\r\n";
				ret+="Inclination Orb-Ecl: 1.30291"+'°'.ToString(cul)+"\r\n";
				ret+="Obliquity: 0.0064935\r\n";
				ret+="Mass: 1.8987343E+27g\r\n";
				ret+="Density: 1.33g/cm"+'³'.ToString(cul)+"\r\n";
				ret+="Gravitation: 24.78559 m/s"+'²'.ToString(cul)+" (eqt)\r\n";
				ret+="Escape velocity: 59.56 km/s (eqt)\r\n";
				ret+="Albedo: 0.52\r\n";
				ret+="Sun energy: 3.69% of Earth\r\n";
				ret+="Known moons: 64\r\n";
				ret+="Visual geometric albedo 0.52\r\n";
				ret+="Mean cloud temperature: -148"+'°'.ToString(cul)+"C\r\n";
				ret+="Atmospheric pressure: 0.7 bars\r\n";
				ret+="Atmospheric composition:\r\n";
				ret+=" * Hydrogen 90%\r\n";
				ret+=" * Helium 10%\r\n";
				__main_txtgmdata.Text=ret;
				__main_frmgalileandata.show();
				
				ret="";
				return ret;
			}catch(Exception ex){ShowError(ex,"__main_mnugmdata_click");
				
				return ret;
			}
		}
		/// <summary>
		/// Runs when the settings form closes: it recomputes the Julian date from the date picker,
		/// optionally asks for confirmation, saves the two combo box choices and redraws the moons.
		/// </summary>
		private string __main_frmgmset_close()
		{
			try{
				// Called before the confirmation box so that var__main_jd, shown in the message,
				// matches the picked date.
				__main_juliandate(__main_dtpick.Value.ToString(cul));
				
				if(__main_chkgmconfirm.Checked.ToString(cul).ToLower(cul)=="true"){
					// The increment shown is var__main_interval (ticks) divided by ticks per day
					// and multiplied by 24, so 36000000000 ticks reads as 1 hour; the timer
					// interval in milliseconds is divided by 1000, so 500 reads as 0.5 sec.
					if(System.Windows.Forms.MessageBox.Show(new DateTime(__main_dtpick.Value).ToString(dateFormat,  cul)+"\r\n"+new DateTime(__main_dtpick.Value).ToString(timeFormat,  cul)+"\r\nTime zone: "+var__main_zt+"\r\nDST: "+var__main_sv+"\r\nJD "+var__main_jd+"\r\n\r\nAnimation\r\nIncrement: "+((var__main_interval==""?0d:double.Parse(var__main_interval,  cul))/TimeSpan.TicksPerDay*24d).ToString(cul)+" hours\r\nInterval: "+(__main_timer1.Interval/1000d).ToString(cul)+" sec", " Selection", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1)==System.Windows.Forms.DialogResult.Cancel){
						// Cancel keeps the form open and returns before the combo indices are
						// stored, so nothing else changes.
						__main_frmgmset.cancelClose=true;
						return "";
					}
				}
				((string[])(var__main_loc))[10]=__main_cmbgmincrement.SelectedIndex.ToString(cul);
				((string[])(var__main_loc))[11]=__main_cmbgminterval.SelectedIndex.ToString(cul);
				// Positions are recomputed before plotting so the redraw uses the new date,
				// centred on the current x0/y0 offset.
				__main_galilean();
				__main_plotmoonorbits(var__main_x0,var__main_y0);
				
				return "";
			}catch(Exception ex){ShowError(ex,"__main_frmgmset_close");
				
				return "";
			}
		}
		/// <summary>
		/// Builds a 31-row daily table in lv2, from midnight 15 days ago to midnight 15 days ahead,
		/// computing Sun and Jupiter positions for each day.
		/// </summary>
		private string __main_monthlyephemerides()
		{
			string ret="";
			double var__main_e;
			double var__main_n;
			try{
				var__main_mode="month";
				__main_labephem.Text=" 30 Days Ephemerides [00:00LT]";
				__main_lv1.Visible=bool.Parse("false".ToLower(cul));
				__main_lv2.Visible=bool.Parse("true".ToLower(cul));
				// Now.Ticks minus its remainder modulo 864000000000 (ticks per day) gives today's
				// midnight, and 12960000000000 ticks is 15 days, so the table starts 15 days back;
				// the start Julian date is then kept in var__main_pd.
				__main_juliandate(((DateTime.Now.Ticks)-(DateTime.Now.Ticks)%864000000000d-12960000000000d).ToString(cul));
				var__main_pd=var__main_jd;
				__main_lv2.Clear();
				__main_lv2.SetRowColor(System.Drawing.Color.FromArgb(220,220,220), System.Drawing.Color.FromArgb(-1));
				__main_lv2.AddColumn("Day",50,0, bool.Parse("false".ToLower(cul)));
				__main_lv2.AddColumn("RA",80,1, bool.Parse("false".ToLower(cul)));
				__main_lv2.AddColumn("Dec",80,1, bool.Parse("false".ToLower(cul)));
				__main_lv2.AddColumn("Distance",80,1, bool.Parse("false".ToLower(cul)));
				__main_lv2.AddColumn("Mag",50,1, bool.Parse("false".ToLower(cul)));
				__main_lv2.AddColumn("Size",50,1, bool.Parse("false".ToLower(cul)));
				__main_lv2.AddColumn("Elong",60,1, bool.Parse("false".ToLower(cul)));
				var__main_jd=var__main_pd;
				// The loop runs from pd to pd+30 inclusive, one day per step, so it adds 31 rows.
				var__main_e=(var__main_pd==""?0d:double.Parse(var__main_pd,  cul))+30;
				var__main_n=double.Parse(var__main_jd,  cul);
				
				while(var__main_n<=var__main_e){
					// When cPPC is "true", DoEvents lets pending window messages run between rows
					// so the UI keeps responding during the loop.
					if((cPPC=="true")){
						System.Windows.Forms.Application.DoEvents();
					}
					// The Sun position comes before Jupiter's, which then fills var__main_raz,
					// dez, re, mv, sd and el for the row written below.
					__main_sunposition();
					__main_jupiterposition();
					((string[])(var__main_mdata))[0]=__main_jddatetime((unchecked((var__main_jd==""?0d:double.Parse(var__main_jd,  cul))+(var__main_deltat==""?0d:double.Parse(var__main_deltat,  cul)))).ToString(cul), "2");
					((string[])(var__main_mdata))[1]=__main_degreera((unchecked((var__main_raz==""?0d:double.Parse(var__main_raz,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul)))).ToString(cul));
					((string[])(var__main_mdata))[2]=__main_degreede((unchecked((var__main_dez==""?0d:double.Parse(var__main_dez,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul)))).ToString(cul));
					((string[])(var__main_mdata))[3]=("N5".ToLower(cul).Substring(0, 1)=="d"?((int)(var__main_re==""?0d:double.Parse(var__main_re,  cul))).ToString("N5".ToLower(cul), cul):(var__main_re==""?0d:double.Parse(var__main_re,  cul)).ToString("N5".ToLower(cul), cul))+" AU";
					((string[])(var__main_mdata))[4]=("N2".ToLower(cul).Substring(0, 1)=="d"?((int)(var__main_mv==""?0d:double.Parse(var__main_mv,  cul))).ToString("N2".ToLower(cul), cul):(var__main_mv==""?0d:double.Parse(var__main_mv,  cul)).ToString("N2".ToLower(cul), cul));
					((string[])(var__main_mdata))[5]=("N2".ToLower(cul).Substring(0, 1)=="d"?((int)(var__main_sd==""?0d:double.Parse(var__main_sd,  cul))).ToString("N2".ToLower(cul), cul):(var__main_sd==""?0d:double.Parse(var__main_sd,  cul)).ToString("N2".ToLower(cul), cul))+'"';
					((string[])(var__main_mdata))[6]=("N2".ToLower(cul).Substring(0, 1)=="d"?((int)(unchecked((var__main_el==""?0d:double.Parse(var__main_el,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul))))).ToString("N2".ToLower(cul), cul):(unchecked((var__main_el==""?0d:double.Parse(var__main_el,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul)))).ToString("N2".ToLower(cul), cul))+'°'.ToString(cul);
					__main_lv2.AddRow((string[])(var__main_mdata));
					
					// var__main_n is re-read from var__main_jd and then advanced by one day, and
					// the new value is written back into var__main_jd as the string the position
					// routines read.
					var__main_n=double.Parse(var__main_jd,  cul);var__main_jd=(var__main_n=(var__main_n+1)).ToString(cul);
				}
				var__main_monthly_done="true";
				// Row 15 is pd+15, which is today's midnight, so the current day is selected by
				// default.
				__main_lv2.SelectRow(15);
				__main_mnuupdateephem.Enabled=bool.Parse("true".ToLower(cul));
				
				ret="";
				return ret;
			}catch(Exception ex){ShowError(ex,"__main_monthlyephemerides");
				
				return ret;
			}
		}
		/// <summary>
		/// Draws the Earth-map view: a black background, a map image, a marker where Jupiter is at
		/// the zenith and a marker for the second position (var__main_gl/gb), plus text lines for
		/// sizes, Sun magnitude, Jupiter azimuth/altitude and zenith coordinates.
		/// </summary>
		private string __main_earthview()
		{
			string ret="";
			string var__main_num1="";
			string var__main_num2="";
			string var__main_p="";
			string var__main_nsi="";
			string var__main_sd="";
			string var__main_sm="";
			try{
				__main_frmgalileanearth.line(__main_frmgalileanearth.graphics,0,0,240,270,System.Drawing.Color.FromArgb(((int)0xff)<<24|((int)0)<<16|((int)((0)&0xff)<<8)|((int)((0)&0xff))),true,true);
				__main_frmgalileanearth.drawImage(__main_frmgalileanearth.graphics,Other.GetBitmapFromString(__main_imagelist3[6]),0,20,240,140);
				// The zenith longitude p is __main_pai of (sl - raz - gl) scaled by var__main_rad,
				// then folded into -180..180, so 200 becomes -160 and -190 becomes 170.
				var__main_p=(double.Parse(__main_pai((((var__main_sl==""?0d:double.Parse(var__main_sl,  cul))-(var__main_raz==""?0d:double.Parse(var__main_raz,  cul))-(var__main_gl==""?0d:double.Parse(var__main_gl,  cul))).ToString(cul))), cul)*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul))).ToString(cul);
				if(((var__main_p==""?0d:double.Parse(var__main_p,  cul))>180)){
					var__main_p=((var__main_p==""?0d:double.Parse(var__main_p,  cul))-360).ToString(cul);
				}
				if(((var__main_p==""?0d:double.Parse(var__main_p,  cul))<-180)){
					var__main_p=((var__main_p==""?0d:double.Parse(var__main_p,  cul))+360).ToString(cul);
				}
				// The factor 0.6667 maps degrees to map pixels, 180 degrees becoming 120 px; the
				// map centre is (120,80), so p=90 puts the zenith marker at x=60.
				var__main_nsi=((var__main_p==""?0d:double.Parse(var__main_p,  cul))*0.6667).ToString(cul);
				var__main_sd=((var__main_dez==""?0d:double.Parse(var__main_dez,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul))*0.6667).ToString(cul);
				// The Sun's magnitude is -26.74 + 5*log10(r_p); for r_p=5.2 this gives about
				// -23.16.
				var__main_sm=(-26.74+5*Math.Log10(var__main_r_p==""?0d:double.Parse(var__main_r_p,  cul))).ToString(cul);
				// Negative p is labelled east and non-negative west, and the marker is drawn at
				// 120 minus the scaled p, so east lies to the right of the centre.
				if(((var__main_p==""?0d:double.Parse(var__main_p,  cul))<0)){
					var__main_num1="E ";
				}else{
					var__main_num1="W ";
				}
				if(((var__main_dez==""?0d:double.Parse(var__main_dez,  cul))<0)){
					var__main_num2="S ";
				}else{
					var__main_num2="N ";
				}
				__main_frmgalileanearth.circle(__main_frmgalileanearth.graphics,(int)(((int)(120d-(var__main_nsi==""?0d:double.Parse(var__main_nsi,  cul))))),(int)(((int)(80d-(var__main_sd==""?0d:double.Parse(var__main_sd,  cul))))),4,System.Drawing.Color.FromArgb(((int)0xff)<<24|((int)0xff)<<16|((int)((0xd7)&0xff)<<8)|((int)((0x00)&0xff))),true);
				var__main_nsi=((var__main_gl==""?0d:double.Parse(var__main_gl,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul))*0.6667).ToString(cul);
				var__main_sd=((var__main_gb==""?0d:double.Parse(var__main_gb,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul))*0.6667).ToString(cul);
				// This second marker is placed at 120 plus the scaled gl, the opposite sign to the
				// zenith marker above it.
				__main_frmgalileanearth.circle(__main_frmgalileanearth.graphics,(int)(((int)(120d+(var__main_nsi==""?0d:double.Parse(var__main_nsi,  cul))))),(int)(((int)(80d-(var__main_sd==""?0d:double.Parse(var__main_sd,  cul))))),2,System.Drawing.Color.FromArgb(((int)0xff)<<24|((int)0xff)<<16|((int)((0x00)&0xff)<<8)|((int)((0x00)&0xff))),true);
				// Earth's size is 8.794/re*2; for re=4.2 that is about 4.19, written with a
				// double-quote suffix.
				__main_frmgalileanearth.drawString(__main_frmgalileanearth.graphics,"Size of Earth: "+("N2".ToLower(cul).Substring(0, 1)=="d"?((int)(8.794/(var__main_re==""?0d:double.Parse(var__main_re,  cul))*2)).ToString("N2".ToLower(cul), cul):(8.794/(var__main_re==""?0d:double.Parse(var__main_re,  cul))*2).ToString("N2".ToLower(cul), cul))+'"',9,5,145,400,400,System.Drawing.Color.FromArgb(((int)0xff)<<24|((int)0xff)<<16|((int)((0xff)&0xff)<<8)|((int)((0xff)&0xff))));
				// The Sun's size is 1919.26/r_p/60, for r_p=5.2 about 6.15, written with an
				// apostrophe suffix.
				__main_frmgalileanearth.drawString(__main_frmgalileanearth.graphics,"Size of the Sun: "+("N2".ToLower(cul).Substring(0, 1)=="d"?((int)(1919.26/(var__main_r_p==""?0d:double.Parse(var__main_r_p,  cul))/60)).ToString("N2".ToLower(cul), cul):(1919.26/(var__main_r_p==""?0d:double.Parse(var__main_r_p,  cul))/60).ToString("N2".ToLower(cul), cul))+"\'",9,5,160,400,400,System.Drawing.Color.FromArgb(((int)0xff)<<24|((int)0xff)<<16|((int)((0xff)&0xff)<<8)|((int)((0xff)&0xff))));
				__main_frmgalileanearth.drawString(__main_frmgalileanearth.graphics,"Magnitude of the Sun: "+("N2".ToLower(cul).Substring(0, 1)=="d"?((int)(var__main_sm==""?0d:double.Parse(var__main_sm,  cul))).ToString("N2".ToLower(cul), cul):(var__main_sm==""?0d:double.Parse(var__main_sm,  cul)).ToString("N2".ToLower(cul), cul))+"mv",9,5,175,400,400,System.Drawing.Color.FromArgb(((int)0xff)<<24|((int)0xff)<<16|((int)((0xff)&0xff)<<8)|((int)((0xff)&0xff))));
				__main_frmgalileanearth.drawString(__main_frmgalileanearth.graphics,"Jupiter azimuth: "+("N1".ToLower(cul).Substring(0, 1)=="d"?((int)(unchecked((var__main_az==""?0d:double.Parse(var__main_az,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul))))).ToString("N1".ToLower(cul), cul):(unchecked((var__main_az==""?0d:double.Parse(var__main_az,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul)))).ToString("N1".ToLower(cul), cul))+'°',9,5,195,400,400,System.Drawing.Color.FromArgb(((int)0xff)<<24|((int)0xff)<<16|((int)((0xff)&0xff)<<8)|((int)((0xff)&0xff))));
				__main_frmgalileanearth.drawString(__main_frmgalileanearth.graphics,"Jupiter altitude: "+("N1".ToLower(cul).Substring(0, 1)=="d"?((int)(unchecked((var__main_ho==""?0d:double.Parse(var__main_ho,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul))))).ToString("N1".ToLower(cul), cul):(unchecked((var__main_ho==""?0d:double.Parse(var__main_ho,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul)))).ToString("N1".ToLower(cul), cul))+'°',9,5,210,400,400,System.Drawing.Color.FromArgb(((int)0xff)<<24|((int)0xff)<<16|((int)((0xff)&0xff)<<8)|((int)((0xff)&0xff))));
				// Only the absolute value goes to __main_gps2degrees, because the E/W and N/S
				// prefix already carries the sign.
				__main_frmgalileanearth.drawString(__main_frmgalileanearth.graphics,"Zenith longitude: "+var__main_num1+__main_gps2degrees(Math.Abs((var__main_p==""?0d:double.Parse(var__main_p,  cul))).ToString(cul)),9,5,230,400,400,System.Drawing.Color.FromArgb(((int)0xff)<<24|((int)0xff)<<16|((int)((0xff)&0xff)<<8)|((int)((0xff)&0xff))));
				__main_frmgalileanearth.drawString(__main_frmgalileanearth.graphics,"Zenith latitude: "+var__main_num2+__main_gps2degrees(Math.Abs((var__main_dez==""?0d:double.Parse(var__main_dez,  cul))*(var__main_rad==""?0d:double.Parse(var__main_rad,  cul))).ToString(cul)),9,5,245,400,400,System.Drawing.Color.FromArgb(((int)0xff)<<24|((int)0xff)<<16|((int)((0xff)&0xff)<<8)|((int)((0xff)&0xff))));
				
				ret="";
				return ret;
			}catch(Exception ex){ShowError(ex,"__main_earthview");
				
				return ret;
			}
		}
		/// <summary>
		/// Re-enables the five view buttons, clears the orbit flag var__main_orbit and redraws the
		/// moon plot.
		/// </summary>
		private string __main_buttgmedge_click()
		{
			try{
				__main_buttgmbin.Enabled=bool.Parse("true".ToLower(cul));
				__main_buttgmref.Enabled=bool.Parse("true".ToLower(cul));
				__main_buttgmcas.Enabled=bool.Parse("true".ToLower(cul));
				__main_buttgmnew.Enabled=bool.Parse("true".ToLower(cul));
				__main_buttgmtilt.Enabled=bool.Parse("true".ToLower(cul));
				var__main_orbit="false";
				__main_plotmoonorbits(var__main_x0,var__main_y0);
				return "";
			}catch(Exception ex){ShowError(ex,"__main_buttgmedge_click");
				return "";
			}
		}
		private string __main_mnuupdateephem_click()
		{
			string ret="";
			try{
				// With the monthly flag set, the whole 31-day table is rebuilt; otherwise lv1 is
				// refilled for the current time.
				if(LCompareEqual(var__main_monthly,"true")){
					__main_monthlyephemerides();
				}else{
					__main_labephem.Text=" Current Ephemerides [LT]";
					__main_lv1.SetRowColor(System.Drawing.Color.FromArgb(180,230,250), System.Drawing.Color.FromArgb(-1));
					__main_jupiterephem((DateTime.Now.Ticks).ToString(cul));
				}
				
				ret="";
				return ret;
			}catch(Exception ex){ShowError(ex,"__main_mnuupdateephem_click");
				
				return ret;
			}
		}
		private string __main_mnugmset_click()
		{
			try{
				__main_frmgmset.show();
				return "";
			}catch(Exception ex){ShowError(ex,"__main_mnugmset_click");
				return "";
			}
		}
		private string __main_mnuexit_click()
		{
			try{
				// Closing the main form is preferred when it exists; CloseProgram is the fallback
				// without one.
				if(mainForm != null){
					mainForm.Close();
				}else{
					CloseProgram();
				}
				return "";
			}catch(Exception ex){ShowError(ex,"__main_mnuexit_click");
				return "";
			}
		}
		/// <summary>
		/// Moves the plot centre by 10 px per arrow key (Windows virtual-key codes 37 to 40) and
		/// resets it to (120,130) on Enter (13), then always redraws.
		/// </summary>
		private string __main_frmgalilean_keypress(string var__main_specialkey)
		{
			bool var__main_break;
			string var__dBasicSwitch;
			string ret="";
			try{
				var__main_break=false;
				var__dBasicSwitch=var__main_specialkey;
				
				// The while(true) loop acts as a switch: each matching case breaks out, a
				// non-empty unmatched key also breaks, and an empty key is turned into "0" once,
				// which then breaks on the next pass.
				while(true){
					if((var__dBasicSwitch=="38")){
						// Up (38) lowers y0 and down (40) raises it, since screen y grows
						// downward.
						var__main_y0=((var__main_y0==""?0d:double.Parse(var__main_y0,  cul))-10).ToString(cul);
						var__main_break=true;
			  			break;
				}
					if((var__dBasicSwitch=="40")){
						var__main_y0=((var__main_y0==""?0d:double.Parse(var__main_y0,  cul))+10).ToString(cul);
						var__main_break=true;
			  			break;
				}
					if((var__dBasicSwitch=="37")){
						var__main_x0=((var__main_x0==""?0d:double.Parse(var__main_x0,  cul))-10).ToString(cul);
						var__main_break=true;
			  			break;
				}
					if((var__dBasicSwitch=="39")){
						var__main_x0=((var__main_x0==""?0d:double.Parse(var__main_x0,  cul))+10).ToString(cul);
						var__main_break=true;
			  			break;
				}
					if((var__dBasicSwitch=="13")){
						var__main_x0="120";
						var__main_y0="130";
						var__main_break=true;
			  			break;
				}
					if(var__main_break||var__dBasicSwitch!=""){
						break;
					}
					var__dBasicSwitch="0";
				}
				// Runs for every key, including ones that moved nothing.
				__main_plotmoonorbits(var__main_x0,var__main_y0);
				ret="";
				return ret;
			}catch(Exception ex){ShowError(ex,"__main_frmgalilean_keypress");
				
				return ret;
			}
		}
		/// <summary>
		/// Turns the selected lv2 row back into its date and fills lv1 with that day's detailed
		/// ephemerides, putting the view into "detail" mode.
		/// </summary>
		private string __main_mnuephemdetails_click()
		{
			string ret="";
			try{
				// With no row selected, an error box is shown and nothing changes.
				if((__main_lv2.SelectedRow<0)){
					System.Windows.Forms.MessageBox.Show("No date selected", " Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					
					ret="";
					return ret;
				}
				// Update is disabled in detail mode; Current and Monthly are enabled so the user
				// can leave it.
				__main_mnuupdateephem.Enabled=bool.Parse("false".ToLower(cul));
				// Row index N maps to var__main_pd + N days, since row 0 is the table's first day.
				__main_labephem.Text=" "+__main_jddatetime((unchecked((var__main_pd==""?0d:double.Parse(var__main_pd,  cul))+__main_lv2.SelectedRow+(var__main_deltat==""?0d:double.Parse(var__main_deltat,  cul)))).ToString(cul), "1")+"[LT]";
				__main_lv1.SetRowColor(System.Drawing.Color.FromArgb(220,220,220), System.Drawing.Color.FromArgb(-1));
				// Rebuilds the tick value as midnight 15 days ago plus N days, the same start the
				// monthly table used, so row 15 again means today.
				__main_jupiterephem(((DateTime.Now.Ticks)-(DateTime.Now.Ticks)%864000000000d-12960000000000d+__main_lv2.SelectedRow*(864000000000d)).ToString(cul));
				var__main_mode="detail";
				__main_mnuephemcurrent.Enabled=bool.Parse("true".ToLower(cul));
				__main_mnuephemmonthly.Enabled=bool.Parse("true".ToLower(cul));
				
				ret="";
				return ret;
			}catch(Exception ex){ShowError(ex,"__main_mnuephemdetails_click");
				
				return ret;
			}
		}
		/// <summary>
		/// Saves the visible table as a comma-separated file with headers in b4pdir, choosing list
		/// and file name by var__main_mode.
		/// </summary>
		private string __main_mnuephemsave_click()
		{
			string var__main_filename="";
			bool var__main_break;
			string var__dBasicSwitch;
			string ret="";
			try{
				var__main_break=false;
				var__dBasicSwitch=var__main_mode;
				
				while(true){
					if((var__dBasicSwitch=="month")){
						// Year, month and day are joined without zero padding.
						var__main_filename=b4pdir+"\\month"+DateTime.Now.Year.ToString(cul)+DateTime.Now.Month.ToString(cul)+DateTime.Now.Day.ToString(cul)+".csv";
						__main_lv2.SaveCSV(var__main_filename,",".ToCharArray()[0], bool.Parse("true".ToLower(cul)));
						var__main_break=true;
						break;
					}
					if((var__dBasicSwitch=="now")){
						// In "now" mode the file is named after the Julian date with five
						// decimals.
						var__main_filename=b4pdir+"\\"+("F5".ToLower(cul).Substring(0, 1)=="d"?((int)(var__main_jd==""?0d:double.Parse(var__main_jd,  cul))).ToString("F5".ToLower(cul), cul):(var__main_jd==""?0d:double.Parse(var__main_jd,  cul)).ToString("F5".ToLower(cul), cul))+".csv";
						__main_lv1.SaveCSV(var__main_filename,",".ToCharArray()[0], bool.Parse("true".ToLower(cul)));
						var__main_break=true;
						break;
					}
					if((var__dBasicSwitch=="detail")){
						var__main_filename=b4pdir+"\\"+__main_lv2.Cellget("day",__main_lv2.SelectedRow);
						// Slashes from the day text become dashes so the cell value can be used as
						// a file name.
						var__main_filename=var__main_filename.Replace("/","-")+".csv";
						__main_lv1.SaveCSV(var__main_filename,",".ToCharArray()[0], bool.Parse("true".ToLower(cul)));
						var__main_break=true;
						break;
					}
					if(var__main_break||var__dBasicSwitch!=""){
						break;
					}
					var__dBasicSwitch="0";
				}
				System.Windows.Forms.MessageBox.Show("Saved as\r\n"+var__main_filename, " Data saved for Excel", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				
				ret="";
				return ret;
			}catch(Exception ex){ShowError(ex,"__main_mnuephemsave_click");
				
				return ret;
			}
		}
		/// <summary>
		/// Steps the animation backwards by forcing var__main_interval negative and starting
		/// timer1.
		/// </summary>
		private string __main_buttprev_click()
		{
			try{
				// The label is moved under this button to show the current direction.
				__main_labanime.Left=__main_buttprev.Left;
				var__main_interval=(0-Math.Abs(var__main_interval==""?0d:double.Parse(var__main_interval,  cul))).ToString(cul);
				__main_timer1.Enabled=bool.Parse("true".ToLower(cul));
				return "";
			}catch(Exception ex){ShowError(ex,"__main_buttprev_click");
				return "";
			}
		}
	}
}
