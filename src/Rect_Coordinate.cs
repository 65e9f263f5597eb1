/*
 * Stores a mutable X, Y pair of doubles and renders it as text such as "(1.5, -2)".
 */
namespace WindowsFormsApplication1
{
    public struct Rect_Coordinate
    {
        public double Xr;
        public double Yr;

        public Rect_Coordinate(double X, double Y) 
        { 
            this.Xr = X;
            this.Yr = Y;
        }
        public override string ToString() 
        {
            // Each double.ToString() uses the current culture, so the decimal separator can vary
            // by locale.
            return "(" + Xr.ToString() + ", " + Yr.ToString() + ")";
        }
    };
}
