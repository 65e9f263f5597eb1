namespace WindowsFormsApplication1
{
    /// <summary>
    /// Centre of one beamlet or actuator in a hexagonal (or ring) layout. Mutable value type like
    /// Rect_Coordinate, so arrays of it are filled element by element.
    /// </summary>
    public struct Hex_Coordinate
    {
        public double Xc;
        public double Yc;
    };
}
