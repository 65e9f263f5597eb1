namespace WindowsFormsApplication1.Properties
{
    /// <summary>
    /// Stand-in for the designer-generated resource class. The main window's logo art is not part
    /// of the source, so a blank placeholder image takes its place.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap AM_Photonics2
        {
            get { return new System.Drawing.Bitmap(1, 1); }
        }
    }
}
