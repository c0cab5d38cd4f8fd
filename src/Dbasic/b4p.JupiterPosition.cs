using System;
using System.Windows.Forms;
namespace Dbasic
{
    public partial class b4p 
    {
        private string __main_jupiterposition()
        {
            
            string a = System.String.Empty;
            string b = System.String.Empty;
            string c = System.String.Empty;
            string d = System.String.Empty;
            string __ret = System.String.Empty;
            try
            {
                d = ((((var__main_jd == "" ? 0d : double.Parse(var__main_jd,cul)) - 2442412.5d) + 0.00074074d) / 365.25d).ToString(cul);
                var__main_sd0 = "98.44";
                var__main_sma = "5.20336301";
                c = ((341.5208d) + (30.34907d * (d == "" ? 0d : double.Parse(d,cul)))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + ((0.035d) + (0.00028d * (d == "" ? 0d : double.Parse(d,cul)))) * (Math.Sin(((0.0d) - (30.349d * (d == "" ? 0d : double.Parse(d,cul))) + 245.94d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = (((c == "" ? 0d : double.Parse(c,cul)) + 0.0004d) - ((0.0019d) + (0.00002d * (d == "" ? 0d : double.Parse(d,cul)))) * (Math.Sin(((0.38d * (d == "" ? 0d : double.Parse(d,cul))) + 162.78d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.3323d * (Math.Sin(((0.385d * (d == "" ? 0d : double.Parse(d,cul))) + 162.78d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0541d * (Math.Sin((0.0d - (36.256d * (d == "" ? 0d : double.Parse(d,cul))) + 38.46d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0447d * (Math.Sin((0.0d - (29.941d * (d == "" ? 0d : double.Parse(d,cul))) + 293.42d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0342d * (Math.Sin((0.0d - (5.907d * (d == "" ? 0d : double.Parse(d,cul))) + 44.5d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.023d * (Math.Sin((0.0d - (24.035d * (d == "" ? 0d : double.Parse(d,cul))) + 201.25d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0222d * (Math.Sin((0.0d - (18.128d * (d == "" ? 0d : double.Parse(d,cul))) + 109.99d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0048d * (Math.Sin((0.0d - (19.34d * (d == "" ? 0d : double.Parse(d,cul))) + 248.6d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0047d * (Math.Sin((0.0d - (11.81d * (d == "" ? 0d : double.Parse(d,cul))) + 184.6d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0045d * (Math.Sin((0.0d - (54.38d * (d == "" ? 0d : double.Parse(d,cul))) + 150.1d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0042d * (Math.Sin((0.0d - (42.16d * (d == "" ? 0d : double.Parse(d,cul))) + 130.7d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0039d * (Math.Sin(((6.31d * (d == "" ? 0d : double.Parse(d,cul))) + 7.6d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0031d * (Math.Sin(((12.22d * (d == "" ? 0d : double.Parse(d,cul))) + 163.2d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0031d * (Math.Sin(((0.77d * (d == "" ? 0d : double.Parse(d,cul))) + 145.6d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0024d * (Math.Sin((0.0d - (0.23d * (d == "" ? 0d : double.Parse(d,cul))) + 191.3d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0019d * (Math.Sin(((24.44d * (d == "" ? 0d : double.Parse(d,cul))) + 148.4d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0017d * (Math.Sin((0.0d - (29.941d * (d == "" ? 0d : double.Parse(d,cul))) + 197.9d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.001d * (Math.Sin(((36.66d * (d == "" ? 0d : double.Parse(d,cul))) + 307.9d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.001d * (Math.Sin((0.0d - (72.51d * (d == "" ? 0d : double.Parse(d,cul))) + 252.6d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.001d * (Math.Sin((0.0d - (60.29d * (d == "" ? 0d : double.Parse(d,cul))) + 269.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.001d * (Math.Sin((0.0d - (29.53d * (d == "" ? 0d : double.Parse(d,cul))) + 278.7d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0008d * (Math.Sin((0.0d - (66.6d * (d == "" ? 0d : double.Parse(d,cul))) + 52.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0008d * (Math.Sin((0.0d - (35.8d * (d == "" ? 0d : double.Parse(d,cul))) + 24.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0005d * (Math.Sin((0.0d - (5.5d * (d == "" ? 0d : double.Parse(d,cul))) + 356.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0005d * (Math.Sin((0.0d - (23.6d * (d == "" ? 0d : double.Parse(d,cul))) + 186.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0004d * (Math.Sin((0.0d - (5.9d * (d == "" ? 0d : double.Parse(d,cul))) + 344.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0004d * (Math.Sin((0.0d - (48.1d * (d == "" ? 0d : double.Parse(d,cul))) + 222.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0004d * (Math.Sin(((720.0d * (d == "" ? 0d : double.Parse(d,cul))) + 198.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0004d * (Math.Sin(((48.5d * (d == "" ? 0d : double.Parse(d,cul))) + 140.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0004d * (Math.Sin((0.0d - (24.0d * (d == "" ? 0d : double.Parse(d,cul))) + 104.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0003d * (Math.Sin((0.0d - (30.3d * (d == "" ? 0d : double.Parse(d,cul))) + 317.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0003d * (Math.Sin((0.0d - (17.7d * (d == "" ? 0d : double.Parse(d,cul))) + 280.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0003d * (Math.Sin((0.0d - (60.7d * (d == "" ? 0d : double.Parse(d,cul))) + 262.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0003d * (Math.Sin((0.0d - (26.1d * (d == "" ? 0d : double.Parse(d,cul))) + 211.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0003d * (Math.Sin(((42.6d * (d == "" ? 0d : double.Parse(d,cul))) + 209.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = ((c == "" ? 0d : double.Parse(c,cul)) + 0.0003d * (Math.Sin((0.0d - (90.6d * (d == "" ? 0d : double.Parse(d,cul))) + 1.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                c = __main_ang(c);
                if ((c == "" ? 0d : double.Parse(c,cul)) < 0) c = ((c == "" ? 0d : double.Parse(c,cul)) + 360d).ToString(cul);
                b = ((c == "" ? 0d : double.Parse(c,cul)) + (5.528d * (Math.Sin((c == "" ? 0d : double.Parse(c,cul)) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))) + (0.1666d * (Math.Sin(((c == "" ? 0d : double.Parse(c,cul)) * 2.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                b = ((b == "" ? 0d : double.Parse(b,cul)) + (0.007d * (Math.Sin(((c == "" ? 0d : double.Parse(c,cul)) * 3.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))) + (0.0003d * (Math.Sin(((c == "" ? 0d : double.Parse(c,cul)) * 4.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                b = __main_ang(b);
                if ((b == "" ? 0d : double.Parse(b,cul)) < 0) b = ((b == "" ? 0d : double.Parse(b,cul)) + 360d).ToString(cul);
                a = ((0.0075d) * (Math.Sin(((2.0d * (b == "" ? 0d : double.Parse(b,cul))) + 5.94d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                var__main_l_p = ((b == "" ? 0d : double.Parse(b,cul)) + (a == "" ? 0d : double.Parse(a,cul)) + 13.6526d + (0.01396d * (d == "" ? 0d : double.Parse(d,cul)))).ToString(cul);
                var__main_l_p = ((double.Parse(__main_ang(var__main_l_p),cul)) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))).ToString(cul);
                var__main_b_p = (0.022889d * (Math.Sin(((b == "" ? 0d : double.Parse(b,cul)) + 272.975d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                var__main_b_p = ((Math.Asin(var__main_b_p == "" ? 0d : double.Parse(var__main_b_p,cul))) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))).ToString(cul);
                var__main_b_p = ((var__main_b_p == "" ? 0d : double.Parse(var__main_b_p,cul)) + (0.0128d + (0.0001d * (d == "" ? 0d : double.Parse(d,cul)))) * (Math.Sin(((b == "" ? 0d : double.Parse(b,cul)) + 35.52d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                var__main_b_p = ((var__main_b_p == "" ? 0d : double.Parse(var__main_b_p,cul)) + (0.001d * (Math.Sin((0.0d - (29.94d * (d == "" ? 0d : double.Parse(d,cul))) + 291.9d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_b_p = ((var__main_b_p == "" ? 0d : double.Parse(var__main_b_p,cul)) + (0.0003d * (Math.Sin((0.0d - (24.0d * (d == "" ? 0d : double.Parse(d,cul))) + 196.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_b_p = ((var__main_b_p == "" ? 0d : double.Parse(var__main_b_p,cul)) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))).ToString(cul);
                var__main_r_p = ((0.0000011d * (d == "" ? 0d : double.Parse(d,cul))) + (0.000132d) * (Math.Cos((0.0d - (30.349d * (d == "" ? 0d : double.Parse(d,cul))) + 245.93d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.00023d * (Math.Cos((0.0d - (36.256d * (d == "" ? 0d : double.Parse(d,cul))) + 38.47d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000168d * (Math.Cos((0.0d - (29.941d * (d == "" ? 0d : double.Parse(d,cul))) + 293.36d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000074d * (Math.Cos((0.0d - (24.03d * (d == "" ? 0d : double.Parse(d,cul))) + 200.5d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000055d * (Math.Cos((0.0d - (18.13d * (d == "" ? 0d : double.Parse(d,cul))) + 110.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000038d * (Math.Cos((0.0d - (5.91d * (d == "" ? 0d : double.Parse(d,cul))) + 39.3d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000024d * (Math.Cos((0.0d - (54.38d * (d == "" ? 0d : double.Parse(d,cul))) + 150.9d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000023d * (Math.Cos(((0.41d * (d == "" ? 0d : double.Parse(d,cul))) + 336.4d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000019d * (Math.Cos((0.0d - (42.16d * (d == "" ? 0d : double.Parse(d,cul))) + 131.7d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000009d * (Math.Cos((0.0d - (11.8d * (d == "" ? 0d : double.Parse(d,cul))) + 180.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000007d * (Math.Cos((0.0d - (60.3d * (d == "" ? 0d : double.Parse(d,cul))) + 277.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000006d * (Math.Cos(((24.4d * (d == "" ? 0d : double.Parse(d,cul))) + 330.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000006d * (Math.Cos((0.0d - (66.6d * (d == "" ? 0d : double.Parse(d,cul))) + 53.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000006d * (Math.Cos(((6.3d * (d == "" ? 0d : double.Parse(d,cul))) + 188.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000006d * (Math.Cos((0.0d - (72.5d * (d == "" ? 0d : double.Parse(d,cul))) + 251.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000006d * (Math.Cos((0.0d - (29.9d * (d == "" ? 0d : double.Parse(d,cul))) + 198.0d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = ((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) + (0.000005d * (Math.Cos(((12.22d * (d == "" ? 0d : double.Parse(d,cul))) + 353.5d) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul)))))).ToString(cul);
                var__main_r_p = (10d * new DDouble(var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul))).ToString(cul);
                var__main_r_p = (((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) * 5.190688d) / (1.0d + (0.048254d * (Math.Cos((b == "" ? 0d : double.Parse(b,cul)) / (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))))))).ToString(cul);
                __main_planetphysdata();
                __main_ecliptic2equator(var__main_geo_l, var__main_geo_b);
                var__main_mv = (((-9.4d) + 5.0d * (Math.Log10((var__main_r_p == "" ? 0d : double.Parse(var__main_r_p,cul)) * (var__main_re == "" ? 0d : double.Parse(var__main_re,cul))))) + 0.005d * (var__main_ph == "" ? 0d : double.Parse(var__main_ph,cul)) * (var__main_rad == "" ? 0d : double.Parse(var__main_rad,cul))).ToString(cul);
                __ret = "";
            }
            catch (System.Exception e1)
            {
                ShowError(e1, "__main_jupiterposition");
                __ret = "";
            }
            return(__ret);
        }
    }
}
