/*
 * Plain holder of seven public flange geometry values; only H is an integer.
 */
namespace Elnotra.Flange.NPS
{
    public class FlangeGeomParas
    {
        public double A;
        public double B;
        public double C;
        public double G;
        public double I;
        public double J;
        public int H;
    }
}
