/*
 * Converts sky directions between coordinate frames, builds a four-row table of rectangular
 * positions as text, and handles several menu and button clicks on the partial b4p class. Every
 * number travels as a string, parsed and written with the culture cul, and an empty string counts
 * as zero. Each method returns an empty string and passes its real results back through shared
 * var__main_ fields such as var__main_eraz, var__main_edez, var__main_raz and var__main_dez. Any
 * exception is caught, passed to ShowError with the method's name, and becomes an empty return, so
 * callers never see a failure.
 */
using System;
using System.Windows.Forms;
namespace Dbasic
    {
    public partial class b4p
        {
        private string __main_buttgmbin_click()
            {try{
            // The label moves to the button's horizontal position, and var__main_orient is set
            // before the replot call, so that call already sees "1".
            __main_laboptic.Left= __main_buttgmbin.Left;
            var__main_orient= "1";
            __main_plotmoonorbits(var__main_x0, var__main_y0);
            return "";
            }catch(Exception __ex__){ShowError(__ex__, "__main_buttgmbin_click");return "";}}

        /// <summary>
        /// Rotates a horizontal direction (a, h, in radians because they feed Math.Sin and
        /// Math.Cos) by the angle in var__main_gb. var_z, var_obx and var_oby hold the three
        /// components of the rotated unit vector. The results go to var__main_eraz and
        /// var__main_edez, both multiplied by var__main_rad.
        /// </summary>
        private string __main_azimuth2equatorial(string var__main_a, string var__main_h, string var__main_st)
            {string functionReturnValue = "";
            string var_obx, var_oby, var_z;

            try{
                var_obx= "";
                var_oby= "";
                var_z= "";
                // Each component parses the same input strings again; an empty h gives cos 0 = 1
                // and sin 0 = 0.
                var_z= (0-Math.Cos((var__main_h==""?0:Double.Parse(var__main_h, cul)))*Math.Sin((var__main_a==""?0:Double.Parse(var__main_a, cul)))).ToString(cul);
                var_obx= (Math.Sin((var__main_h==""?0:Double.Parse(var__main_h, cul)))*Math.Cos((var__main_gb==""?0:Double.Parse(var__main_gb, cul)))-Math.Cos((var__main_h==""?0:Double.Parse(var__main_h, cul)))*Math.Cos((var__main_a==""?0:Double.Parse(var__main_a, cul)))*Math.Sin((var__main_gb==""?0:Double.Parse(var__main_gb, cul)))).ToString(cul);
                var_oby= (Math.Sin((var__main_h==""?0:Double.Parse(var__main_h, cul)))*Math.Sin((var__main_gb==""?0:Double.Parse(var__main_gb, cul)))+Math.Cos((var__main_h==""?0:Double.Parse(var__main_h, cul)))*Math.Cos((var__main_a==""?0:Double.Parse(var__main_a, cul)))*Math.Cos((var__main_gb==""?0:Double.Parse(var__main_gb, cul)))).ToString(cul);
                // The __main_atnq angle is subtracted from st before __main_pai and the
                // var__main_rad scaling, so st must be in the same unit as that angle.
                var__main_eraz= (Double.Parse(__main_pai(((var__main_st==""?0:Double.Parse(var__main_st, cul))-Double.Parse(__main_atnq(var_z, var_obx), cul)).ToString(cul)), cul)*(var__main_rad==""?0:Double.Parse(var__main_rad, cul))).ToString(cul);
                // This is atan of the vertical component over the horizontal length. If z and obx
                // are both zero, double division gives infinity and Math.Atan returns ±π/2 instead
                // of throwing; 0/0 would give NaN.
                var__main_edez= (Math.Atan((var_oby==""?0:Double.Parse(var_oby, cul))/Math.Sqrt((var_z==""?0:Double.Parse(var_z, cul))*(var_z==""?0:Double.Parse(var_z, cul))+(var_obx==""?0:Double.Parse(var_obx, cul))*(var_obx==""?0:Double.Parse(var_obx, cul))))*(var__main_rad==""?0:Double.Parse(var__main_rad, cul))).ToString(cul);
                functionReturnValue = "";
                return functionReturnValue;
            }catch(Exception __ex__){ShowError(__ex__, "__main_azimuth2equatorial");return "";}
            }

        private string __main_mnuoverview_click()
            {string functionReturnValue = "";try{
            __main_laboverview.Text= " Overview (00:00 "+"Local)";
            __main_frmgmoverview.show();
            // The next line reads var__main_jd right after this call, so this order decides which
            // value the plot receives.
            __main_juliandate(DateTime.Now.Ticks.ToString(cul));
            // Floor(jd) + 0.5 snaps to the .5 point of the day number, and var__main_deltat is
            // then subtracted. For example, jd 2460000.3 with deltat 0.0008 gives 2460000.4992.
            __main_drawmoonplot("0", "19", "1", (Math.Floor((var__main_jd==""?0:Double.Parse(var__main_jd, cul)))+0.5-(var__main_deltat==""?0:Double.Parse(var__main_deltat, cul))).ToString(cul), "true");
            functionReturnValue = "";
            return functionReturnValue;
            }catch(Exception __ex__){ShowError(__ex__, "__main_mnuoverview_click");return"";}}

        /// <summary>
        /// Builds one row for each index 1 to 4 of var__main_mparam, var__main_jx, var__main_jy,
        /// var__main_rd and var__main_uj, tags rows that pass a position test, adds a fixed legend
        /// and shows the text in __main_txtgminfo. Index 0 is never read.
        /// </summary>
        private string __main_rectangulardata()
            {string functionReturnValue = "";string var_xstr, var_ystr, var_rstr;
            string var_ram, var_gz, var_n;
            string  var_str= "", var_sf;
            double var_i, var_imax;
            bool var_fertig;
            string var_va1;

            try{
                var_str= "";
                var_xstr= "";
                var_ystr= "";
                var_rstr= "";
                var_i= 1;
                var_imax= 4;
                for (var_i = 1;var_i<=var_imax;var_i += 1){
                    var_str= var_str+" "+((string[,])var__main_mparam)[(int)var_i,1]+": ";
                    // "N5".ToLower gives "n5", whose first character is not 'd', so the else
                    // branch always runs and prints a double with five decimals and cul's group
                    // separators. A null entry prints as 0 and an empty one parses as "0". Y and R
                    // ("n4") work the same way.
                    if ((var_va1 = "N5".ToLower(cul))[0] == 'd')
                        var_xstr = ((int)((var_sf = ((string[])var__main_jx)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul))).ToString(var_va1, cul);
                    else
                        var_xstr = ((var_sf = ((string[])var__main_jx)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul)).ToString(var_va1, cul);
                    var_str= var_str+(var_xstr)+"X  ";
                    if ((var_va1 = "N5".ToLower(cul))[0] == 'd')
                        var_ystr = ((int)((var_sf = ((string[])var__main_jy)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul))).ToString(var_va1, cul);
                    else
                        var_ystr = ((var_sf = ((string[])var__main_jy)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul)).ToString(var_va1, cul);
                    var_str= var_str+(var_ystr)+"Y  ";
                    if ((var_va1 = "N4".ToLower(cul))[0] == 'd')
                        var_rstr = ((int)((var_sf = ((string[])var__main_rd)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul))).ToString(var_va1, cul);
                    else
                        var_rstr = ((var_sf = ((string[])var__main_rd)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul)).ToString(var_va1, cul);
                    var_str= var_str+(var_rstr)+"R";
                    // A row can only get a mark if its Y is below var_gz = cos(jy * var__main_pi /
                    // 2).
                    var_gz= Math.Cos(((var_sf = ((string[])var__main_jy)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul))*(var__main_pi==""?0:Double.Parse(var__main_pi, cul))/2).ToString(cul);
                    var_fertig= false;
                    var_n= __main_pai(((string[])var__main_uj)[(int)var_i] ?? "");
                    // The value is rounded to a whole number before it becomes text, so the band
                    // test below compares exact strings. For example, 354.6 becomes "355" and is
                    // in the band, while 10.6 becomes "11" and is not.
                    var_ram= (Math.Round(Double.Parse(var_n, cul)*(var__main_rad==""?0:Double.Parse(var__main_rad, cul)), 0)).ToString(cul);

                    // The first and last branches both set var_fertig, so the loop ends after one
                    // pass. An empty var_ram is reset to "0" and retried, and "0" then takes the
                    // first branch.
                    do{
                        // Values 0 to 10 and 350 to 360 give " *T*" and any other value gives "
                        // *S*". Either mark also needs |X| < 1, |Y| < 1 and Y < var_gz; otherwise
                        // the row just ends with a line break.
                        if (var_ram=="0" || var_ram=="1" || var_ram=="2" || var_ram=="3" || var_ram=="4" || var_ram=="5" || var_ram=="6" || var_ram=="7" || var_ram=="8" || var_ram=="9" || var_ram=="10" || var_ram=="350" || var_ram=="351" || var_ram=="352" || var_ram=="353" || var_ram=="354" || var_ram=="355" || var_ram=="356" || var_ram=="357" || var_ram=="358" || var_ram=="359" || var_ram=="360"){
                            if (Math.Abs((var_sf = ((string[])var__main_jx)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul))<1){
                                if (Math.Abs((var_sf = ((string[])var__main_jy)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul))<1){
                                    if (((var_sf = ((string[])var__main_jy)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul))<(var_gz==""?0:Double.Parse(var_gz, cul))){
                                        var_str = var_str + " *T*\r\n";
                                    }else{
                                        var_str = var_str + "\r\n";
                                    }
                                }else{
                                    var_str = var_str + "\r\n";
                                }
                            }else{
                                var_str = var_str + "\r\n";
                            }
                            var_fertig= true;
                        }else if (var_ram==""){
                            var_ram= "0";
                        }else{
                            if (Math.Abs((var_sf = ((string[])var__main_jx)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul))<1){
                                if (Math.Abs((var_sf = ((string[])var__main_jy)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul))<1){
                                    if (((var_sf = ((string[])var__main_jy)[(int)var_i])==null?0:Double.Parse(var_sf==""?"0":var_sf, cul))<(var_gz==""?0:Double.Parse(var_gz, cul))){
                                        var_str = var_str + " *S*\r\n";
                                    }else{
                                        var_str = var_str + "\r\n";
                                    }
                                }else{
                                    var_str = var_str + "\r\n";
                                }
                            }else{
                                var_str = var_str + "\r\n";
                            }
                            var_fertig= true;
                        } 
                    }while(!var_fertig);
                }
                // A blank line separates the rows from the legend, whose text does not depend on
                // the loop.
                var_str= var_str+"\r\n";
                var_str= var_str+" X = rectangular equator coordinate\r\n";
                var_str= var_str+" Y = rectangular axis coordinate\r\n";
                var_str= var_str+" R = center distance vector\r\n\r\n";
                var_str= var_str+" X positive to West, negative to East\r\n";
                var_str= var_str+" Y positive to North, negative to South\r\n\r\n";
                var_str= var_str+" Unit: Jupiter equatorial radii";
                // The finished text replaces the control's contents in a single assignment.
                __main_txtgminfo.Text= var_str;
                functionReturnValue = "";
                return functionReturnValue;
            }catch(Exception __ex__){ShowError(__ex__, "__main_rectangulardata");return "";}
            }

        private string __main_mnuminimize_click()
            {try{
            // Only delegates to __main_hard.ShowTodayScreen; any exception it throws goes to
            // ShowError.
            __main_hard.ShowTodayScreen();
            return "";
            }catch(Exception __ex__){ShowError(__ex__, "__main_mnuminimize_click");return "";}}

        /// <summary>
        /// Rotates an ecliptic direction (elg, ebg) by var__main_ep and leaves the cos ebg · cos
        /// elg component, held in var_z, unchanged. Unlike __main_azimuth2equatorial, the results
        /// are neither scaled by var__main_rad nor passed through __main_pai.
        /// </summary>
        private string __main_ecliptic2equator(string var__main_elg, string var__main_ebg)
            {string functionReturnValue = "";
            string var_obx, var_oby, var_z;

            try{
                var_obx= "";
                var_oby= "";
                var_z= "";
                var_z= (Math.Cos((var__main_ebg==""?0:Double.Parse(var__main_ebg, cul)))*Math.Cos((var__main_elg==""?0:Double.Parse(var__main_elg, cul)))).ToString(cul);
                var_obx= (Math.Cos((var__main_ebg==""?0:Double.Parse(var__main_ebg, cul)))*Math.Sin((var__main_elg==""?0:Double.Parse(var__main_elg, cul)))*Math.Cos((var__main_ep==""?0:Double.Parse(var__main_ep, cul)))-Math.Sin((var__main_ebg==""?0:Double.Parse(var__main_ebg, cul)))*Math.Sin((var__main_ep==""?0:Double.Parse(var__main_ep, cul)))).ToString(cul);
                var_oby= (Math.Cos((var__main_ebg==""?0:Double.Parse(var__main_ebg, cul)))*Math.Sin((var__main_elg==""?0:Double.Parse(var__main_elg, cul)))*Math.Sin((var__main_ep==""?0:Double.Parse(var__main_ep, cul)))+Math.Sin((var__main_ebg==""?0:Double.Parse(var__main_ebg, cul)))*Math.Cos((var__main_ep==""?0:Double.Parse(var__main_ep, cul)))).ToString(cul);
                // __main_atnq gets (obx, z) here, the reverse of the (z, obx) order in
                // __main_azimuth2equatorial, and its string result is stored as is.
                var__main_raz= __main_atnq(var_obx, var_z);
                // For ebg = π/2 and ep = 0, z and obx are about zero and oby is about 1, so dez
                // comes out near π/2.
                var__main_dez= Math.Atan((var_oby==""?0:Double.Parse(var_oby, cul))/Math.Sqrt((var_z==""?0:Double.Parse(var_z, cul))*(var_z==""?0:Double.Parse(var_z, cul))+(var_obx==""?0:Double.Parse(var_obx, cul))*(var_obx==""?0:Double.Parse(var_obx, cul)))).ToString(cul);
                functionReturnValue = "";
                return functionReturnValue;
            }catch(Exception __ex__){ShowError(__ex__, "__main_ecliptic2equator");return "";}
            }
        }
    }
