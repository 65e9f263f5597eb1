/*
 * Renders data into Bitmaps for display. DrawMatrix turns a square grid of doubles into a 201×201
 * picture through a grayscale or colour lookup, and can add an elliptical outline. drawPlot draws
 * a line or scatter chart with axis labels into a Bitmap the caller supplies. Every shape,
 * including the stroke-built digits in drawString, reduces to drawLine and drawCircle, which in
 * turn reduce to drawPoint and SetPixel. drawPoint swallows any SetPixel error, so figures that
 * run past the image edge are clipped silently. saveImageBMP writes an image to a file the user
 * picks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Has no fields, so each call works only on its arguments and on the Bitmap passed by ref.
    /// </summary>
    class DrawImage
    {
        /// <summary>
        /// Samples the matrix by nearest neighbour: each output pixel reads one source cell and
        /// does no averaging. The output is always 201×201. A cell that is NaN or infinite, or
        /// whose lookup gives a negative channel, leaves that pixel at the new Bitmap's initial
        /// value.
        /// </summary>
        public Bitmap DrawMatrix(ref double[,] XYconvertedImage, double Imin, double Imax, double Max_Radius, string displayType, bool drawBucket, double[] bucketSize, double BucketXOffset, bool Linear,bool ManualBucketSize)
        {
            // Only dimension 0 is read, and it sizes both axes, so the matrix is taken to be
            // square. If the second dimension is shorter, reading a column past its end throws
            // into the catch below.
            int SourceSize = XYconvertedImage.GetLength(0);
            // With 201 pixels the centre pixel is 100. The bucket outline is drawn around (100,
            // 100), and the scale factors 50 and 100 below map Max_Radius to 100 pixels, which is
            // half the image.
            int DestinationSize = 201;
            bool DestinationIsBigger = false;
            double ratio = 1;
            if (DestinationSize > SourceSize)
            {
                DestinationIsBigger = true;
                // The step need not be whole. For example, a 101-point source gives 200 / 100 =
                // 2, so each source sample covers two output pixels (row = x / 2), and a
                // 150-point source gives 200 / 149, so the last pixel still reads sample 149.
                ratio = (double)(DestinationSize - 1) / (SourceSize - 1);
            }
            else
            {
                // For example, a 401-point source gives 400 / 200 = 2, so every second source
                // sample is read (row = x * 2), and a 301-point source gives 1.5. A source of
                // exactly 201 gives ratio 1, a one-to-one copy.
                ratio = (double)(SourceSize - 1) / (DestinationSize - 1);
            }

             Bitmap image = new Bitmap(DestinationSize, DestinationSize);

            // first scale the xy values to a 0-255 value for grayscale / RGB equivilent
            double value, relativeValue;
            double Imagebounds = Imax - Imin;
            int[] RGBvalues = new int[3];
             // One lookup object serves every pixel. RGBvalues is replaced on each pixel by the
             // array the lookup returns.
             color color = new color();

             // bw and bh are the ellipse semi-axes in pixels: half the bucket size, over
             // Max_Radius, times 100. For example, Max_Radius 10 with bucketSize {4, 6} gives bw =
             // 20 and bh = 30. Convert.ToInt32 rounds to nearest, with ties going to the even
             // number.
             int bw = System.Convert.ToInt32(bucketSize[0] / Max_Radius * 50);
             int bh = System.Convert.ToInt32(bucketSize[1] / Max_Radius * 50);

             // Gives the farthest horizontal reach of the bucket from the centre, using the
             // offset's absolute value. For example, a width of 4, an offset of -3 and Max_Radius
             // 10 give (2 + 3) / 10 × 100 = 50 pixels.
             int bucketOuterX = System.Convert.ToInt32(((bucketSize[0] / 2) + Math.Abs(BucketXOffset)) / Max_Radius * 100);
             int BucketOffset = 0;
             // The offset moves the ellipse centre only in manual mode. bucketOuterX above still
             // counts the offset in the fit test either way.
             if (ManualBucketSize) BucketOffset = System.Convert.ToInt32((BucketXOffset) / Max_Radius * 100);

          
            for (int x = 0; x < DestinationSize; x++)
            {
                int row, column;
                // The source row comes from x and SetPixel is called with (x, y), so the matrix's
                // first index runs horizontally in the image. The (int) cast truncates. With ratio
                // 2, x = 200 gives row 400, the last index of a 401-point source.
                if (!DestinationIsBigger)
                    row = (int)(x * ratio);
                else
                    row = (int)(x / ratio);

                for (int y = 0; y < DestinationSize; y++)
                {

                    if (!DestinationIsBigger)
                        column = (int)(y * ratio);
                    else
                        column = (int)(y / ratio);

                    // A failing pixel shows its message once and the image is returned as drawn so
                    // far, without the bucket outline.
                    try
                    {
                        value = XYconvertedImage[row, column];

                        if (Double.IsInfinity(value) || Double.IsNaN(value)) continue;

                        // Imin maps to 0 and Imax maps to 1. Readings below Imin become 0, so they
                        // stay dark and the stretch below never takes a square root of a negative
                        // number. If Imax equals Imin, the division is by zero and the result
                        // falls to the clamp below or to the lookup as NaN.
                        relativeValue = Math.Max(0, (value - Imin) / Imagebounds);

                        // The square root lifts low readings more than high ones. For example,
                        // 0.25 becomes 0.5 and 0.81 becomes 0.9, while 0 and 1 stay fixed.
                        if (!Linear) relativeValue = Math.Sqrt(relativeValue);

                        // Clamping keeps the lookup input in [0, 1], because readings above Imax
                        // push it past 1.
                        if (relativeValue > 1) relativeValue = 1;
                        else if (relativeValue < 0) relativeValue = 0;

                        // Select which look up table , scale this value to an rgb value and draw this value to the image

                        if (displayType == "Grayscale")
                        {
                            RGBvalues = color.calculateGrayscaleRGB(relativeValue);
                        }
                        else //"RGB"
                        {
                            RGBvalues = color.calculateColorRGB(relativeValue);
                        }

                        // A negative channel from the lookup marks a value that gets no colour, so
                        // the pixel is skipped rather than painted.
                        if (RGBvalues[0] < 0 || RGBvalues[1] < 0 || RGBvalues[2] < 0) continue;

                        // The three-argument FromArgb makes an opaque colour. It throws if any
                        // channel is above 255, which sends control to the catch.
                        Color Pixel = Color.FromArgb(RGBvalues[0], RGBvalues[1], RGBvalues[2]);
                        image.SetPixel(x, y, Pixel);

                        
                    }
                    catch (Exception msg)
                    {
                        MessageBox.Show(msg.Message);
                        return image;
                    }
                }
            }

           // The outline is drawn only if its horizontal reach and half-height both fit within the
           // 100 pixels from centre to edge. It uses scale 0, so its lines are one pixel wide.
           if (drawBucket)
           {
            if(bucketOuterX <= 100 && bh <= 100)
                drawEllipse(100 + BucketOffset, 100, bw, bh, 0, Color.White, ref image);
           }

           return image;

        }

        /// <summary>
        /// Draws, in order: the frame, the data, the end labels on both axes, the y ticks and the x
        /// ticks. The label offsets (+200, +215) and the tick spans (200 down, 400 across) are
        /// fixed numbers, not boxHeight and boxWidth, so ticks and labels line up with the plotted
        /// points only for a 400×200 box.
        /// </summary>
        public void drawPlot(double[] data, int DataPoints, int x_origin, int y_origin, int boxWidth, int boxHeight, int scale, Color color, ref Bitmap image,double Ymax,double Ymin, double Xmax, double Xmin,bool logPlot,bool connectDataPoints)
        {
            // The frame, ticks and labels use scale - 1. The data points get the full scale, so
            // the data is drawn one pixel heavier.
            drawBox(x_origin, y_origin, boxWidth, boxHeight, scale - 1, Color.Black, ref image);
            
            PlotDataPoints(ref data, DataPoints, boxHeight, boxWidth, Ymin, Ymax, x_origin, y_origin, scale, color, ref image, connectDataPoints);
        
            // drawString treats its y as the glyph baseline and draws upward. At y_origin + 215,
            // the x labels therefore sit just under a 200-high box.
            drawString(x_origin - 15, y_origin + 215, String.Format("{0:0.0E0}", Xmin), scale - 1, color, ref image);
            drawString(x_origin + boxWidth - 20, y_origin + 215, String.Format("{0:0.0E0}", Xmax), scale - 1, color, ref image);
            // Ranges that are large (Ymax ≥ 10) or tiny (Ymax ≤ 0.01) use scientific format, for
            // example 1234 as "1.23E3". Others use three decimals. The scientific text is longer,
            // so it starts 50 pixels left of the box rather than 40.
            if (Ymax >= 10 || Ymax <= 0.01)
            {
                drawString(x_origin - 50, y_origin + 200, String.Format("{0:0.00E0}", Ymin), scale - 1, Color.Black, ref image);
                drawString(x_origin - 50, y_origin + 5, String.Format("{0:0.00E0}", Ymax), scale - 1, Color.Black, ref image);
            }
            else
            {
                drawString(x_origin - 40, y_origin + 200, String.Format("{0:0.000}", Ymin), scale - 1, Color.Black, ref image);
                drawString(x_origin - 40, y_origin + 5, String.Format("{0:0.000}", Ymax), scale - 1, Color.Black, ref image);
            }
            // These working values are shared by the y pass and the x pass. The x pass recomputes
            // them before it uses them.
            int orderOfMagnitude = 1;
            int multiples = 1;
            double flooredValue = 0;
            int markerCoord = 0;
            int num=0;
            string ymarkerLabel = "";
            if (Ymax > Ymin)
            {
                // The tick step is 10^(orderOfMagnitude - 1), with orderOfMagnitude the rounded
                // log10 of the span. For example, Ymin 0.2 and Ymax 3.7 give span 3.5, log10 0.54
                // and so magnitude 1, step 1, multiples 4 and flooredValue 0.2. Candidate ticks
                // are then 1, 2, 3 and 4.
                orderOfMagnitude = System.Convert.ToInt32(Math.Log10(Ymax - Ymin));
                multiples = System.Convert.ToInt32((Ymax - Ymin) / Math.Pow(10, orderOfMagnitude - 1));
                flooredValue = Ymin / Math.Pow(10, orderOfMagnitude - 1);

                for (int i = 1; i <= multiples; i++)
                {
                    // Wide spans thin the ticks to every 2nd, 4th or 6th step. The loop still runs
                    // i up to multiples, so many candidates land above Ymax, and the pixel window
                    // below drops them.
                    if (multiples > 30)
                        num = 6 * i;
                    else if (multiples > 20)
                        num = 4 * i;
                    else if (multiples > 10)
                        num = 2 * i;
                    else
                        num = 1 * i;

                    // Convert.ToInt32 rounds flooredValue to nearest, so the first tick is the
                    // step multiple nearest Ymin plus num steps.
                    double value = (Convert.ToInt32(flooredValue) + num) * Math.Pow(10, orderOfMagnitude - 1);
                    // Converts a value to a pixel offset from the top, with Ymax at 0 and Ymin at
                    // 200. In the example above, 1 maps to 200 - 46 = 154, 3 maps to 40, and 4
                    // maps to -17.
                    markerCoord = 200 - System.Convert.ToInt32(200*(value-Ymin) / (Ymax - Ymin));

                    // Keeping ticks strictly between 7 and 175 keeps them clear of the Ymax label
                    // near the top and the Ymin label near the bottom. In the example, the tick
                    // for 4 at -17 is dropped.
                    if (markerCoord > 7 && markerCoord < 175)
                    {
                        drawLine(x_origin, x_origin + 5, y_origin + markerCoord, y_origin + markerCoord, scale - 1, color, ref image);

                        if (Ymax >= 10 || Ymax <= 0.01)
                        {
                            ymarkerLabel = String.Format("{0:0.00E0}", value);
                            drawString(x_origin - 50, y_origin + markerCoord + 3, ymarkerLabel, scale - 1, color, ref image);
                        }
                        else
                        {
                            ymarkerLabel = String.Format("{0:0.000}", value);
                            drawString(x_origin - 40, y_origin + markerCoord + 3, ymarkerLabel, scale - 1, color, ref image);
                        }
                    }
                }
            }
            int Xmarker;
            // Log mode takes the box to span one decade starting at Xmin. Ticks for 2×Xmin through
            // 9×Xmin sit at log10(i) of the width; for example, i = 2 in a 400-wide box gives 120.
            // Only 2, 3 and 4 get labels, since the decade's upper ticks crowd together.
            if (logPlot)
            {
                for (int i = 2; i < 10; i++)
                {

                    Xmarker = System.Convert.ToInt32(Math.Log10(i)*boxWidth);
                    drawLine(x_origin + Xmarker, x_origin + Xmarker, y_origin + 194, y_origin + 199, scale - 1, color, ref image);
                    if (i<5) {
                        ymarkerLabel = String.Format("{0:0.0E0}", i * Xmin);
                        drawString(x_origin + Xmarker - 20, y_origin + 215, ymarkerLabel, scale - 1, color, ref image);
                    }
                }
            }

            else
            {
                // Linear x ticks are drawn only when the span exceeds a thousandth of Xmin. The
                // thinning thresholds are lower than for y (5, 10 and 15), because labels in
                // scientific format are wide.
                if (Xmax -Xmin> 0.001 * Xmin)
                {
                    orderOfMagnitude = System.Convert.ToInt32(Math.Log10(Xmax - Xmin));
                    // For example, Xmin 100 and Xmax 1000 give span 900, magnitude 3, step 100 and
                    // multiples 9. Since 9 > 5, every second step is taken: 300, 500, 700 and so
                    // on. 300 lands at 400 × 200 / 900 ≈ 89 pixels.
                    multiples = System.Convert.ToInt32((Xmax - Xmin) / Math.Pow(10, orderOfMagnitude - 1));
                    flooredValue = Xmin / Math.Pow(10, orderOfMagnitude - 1);
                    markerCoord = 0;
                    num = 0;
                    ymarkerLabel = "";
                    for (int i = 1; i <= multiples; i++)
                    {
                        if (multiples > 15)
                            num = 6 * i;
                        else if (multiples > 10)
                            num = 4 * i;
                        else if (multiples > 5)
                            num = 2 * i;
                        else
                            num = 1 * i;

                        double value = (Convert.ToInt32(flooredValue) + num) * Math.Pow(10, orderOfMagnitude - 1);
                        markerCoord = System.Convert.ToInt32(400*(value - Xmin) / (Xmax - Xmin));

                        if (markerCoord < x_origin + 300)
                        {
                            drawLine(x_origin + markerCoord, x_origin + markerCoord, y_origin + 194, y_origin + 199, scale - 1, color, ref image);
                            ymarkerLabel = String.Format("{0:0.00E0}", value);
                            drawString(x_origin + markerCoord - 20, y_origin + 215, ymarkerLabel, scale - 1, color, ref image);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Needs at least two points. On the per-point path, DataPoints of 1 divides by zero. The y
        /// mapping puts Ymin on the box's bottom edge and Ymax on its top edge. NaN and infinite
        /// samples are skipped.
        /// </summary>
        public void PlotDataPoints(ref double[] data, int DataPoints, int boxHeight, int boxWidth, double Ymin, double Ymax, int x_origin, int y_origin, int scale, Color color, ref Bitmap image,bool connectDataPoints)
        {
            double ratio=1;
            int difx = 1;
            // More than 401 points, or exactly 301, are spread over 400 pixels by dividing the
            // index by ratio. For example, 301 points give ratio 0.75, so index 300 lands at 400.
            // Otherwise each point advances by the whole number of pixels boxWidth / (DataPoints -
            // 1). For example, 101 points in a 400-wide box gives 4.
            if (DataPoints > 401 || DataPoints == 301)
            {
                ratio = System.Convert.ToDouble(DataPoints - 1) / System.Convert.ToDouble(400);
            }
            else { difx = boxWidth / (DataPoints - 1); }

            int x, y;
            int prevx = 1, prevy = 1;
            // Unconnected points are always drawn as radius-3 dots, whatever scale was passed.
            if (!connectDataPoints) scale=3;

            int YOrd;
            bool pnext = true;
            for (int dataIndex = 0; dataIndex < DataPoints; dataIndex++)
            {
                if (Double.IsInfinity(data[dataIndex]) || Double.IsNaN(data[dataIndex])) continue;

                if (Ymax > Ymin) 
                YOrd = System.Convert.ToInt32(boxHeight * (data[dataIndex] - Ymin) / (Ymax - Ymin));
                else YOrd = 0;
                // Bitmap rows grow downward, so the offset is flipped: Ymax lands at 0 (top) and
                // Ymin at boxHeight (bottom). A flat range (Ymax ≤ Ymin) puts every point on the
                // bottom edge.
                YOrd = boxHeight - YOrd;

                if (DataPoints > 401 || DataPoints == 301)
                    x = System.Convert.ToInt32(System.Convert.ToDouble(dataIndex) / ratio) + x_origin;
                else
                    x = dataIndex* difx + x_origin;

                y = YOrd + y_origin;

                if (x >= x_origin && x <= x_origin + boxWidth && y >= y_origin && y <= y_origin + boxHeight)
                {
                    // In scatter mode only values above zero are marked, so zero and negative
                    // samples leave no dot. Connected mode marks every point inside the box.
                    if (connectDataPoints || data[dataIndex] >0) 
                        drawPoint(x, y, scale, color, ref image);

                    // A segment is drawn only if the previous point was inside the box. It runs
                    // from the previous point to this one.
                    if (dataIndex > 0 && pnext!= false && connectDataPoints)
                    { drawLine(prevx, x, prevy, y, scale, color, ref image); }
                    pnext = true;
                }
                else
                {
                    // A point outside the box clears pnext, so no segment joins it to the next
                    // point that is inside.
                    pnext = false;
                }
                // prev is updated even for points outside the box. A skipped NaN or infinite
                // sample does not update prev, so the line bridges across it.
                prevx = x; prevy = y;

            }
        }

        /// <summary>
        /// Paints the centre pixel, then 20 samples at 18° steps on each ring from radius 1 to
        /// scale. Beyond about radius 3 a ring has more than 20 pixels, so large dots have gaps. A
        /// scale of 0 or less paints only the centre. Writes off the image throw and are ignored.
        /// </summary>
        public void drawPoint(int x, int y, int scale, Color color, ref Bitmap image) // the scale is the radius of the drawn point 
        {
            try { image.SetPixel(x, y, color); }
            catch { }
            for (int r = 1; r <= scale; r++)
            {
                for (int ThetaIncrement = 0; ThetaIncrement < 20; ThetaIncrement++)
                {
                    double Theta = ThetaIncrement * Math.PI / 10;

                    int x_circle = System.Convert.ToInt32(r * Math.Cos(Theta));
                    int y_circle = System.Convert.ToInt32(r * Math.Sin(Theta));

                    try{image.SetPixel(x + x_circle, y + y_circle, color);}

                    catch {}

                }
            }

        }
        /// <summary>
        /// Places 20 dots, each of radius scale, at 18° steps around the given radius, so large
        /// circles come out dotted. drawString uses it for the bowls of 6, 8 and 9.
        /// </summary>
        public void drawCircle(int x, int y, int radius, int scale, Color color, ref Bitmap image)
        {
            for (int ThetaIncrement = 0; ThetaIncrement < 20; ThetaIncrement++)
            {
                double Theta = ThetaIncrement * Math.PI / 10;

                int x_circle = System.Convert.ToInt32(radius * Math.Cos(Theta));
                int y_circle = System.Convert.ToInt32(radius * Math.Sin(Theta));

                drawPoint(x + x_circle, y + y_circle, scale, color, ref image);
            }
        }
        /// <summary>
        /// Steps i across -a..a and sets y = round(b·√(1 - i²/a²)). Each step joins the previous
        /// point to the new one on the lower half, and the mirrored pair on the upper half. For
        /// example, a = 2 and b = 1 give heights 0, 1, 1, 1, 0. When a ≤ 0, nothing is drawn.
        /// </summary>
        public void drawEllipse(int x0, int y0,int a,int b, int scale, Color color, ref Bitmap image)
        {
            int prevx;
            int y, prevy;
            prevx = -a;
            prevy = 0;
            double dbl;
            if (a > 0)
            {
                for (int i = -a; i <= a; i++)
                {
                        dbl = Convert.ToDouble(i*i) / Convert.ToDouble(a*a);
                        y = System.Convert.ToInt32(b * Math.Sqrt(1 - dbl));
                        drawLine(x0 + prevx, x0 + i, y0 + prevy, y0 + y, scale, color, ref image);
                        y = -y;
                        drawLine(x0 + prevx, x0 + i, y0 - prevy, y0 + y, scale, color, ref image);
                        // After the negation, y holds the mirrored value, so -y restores the
                        // positive height for the next pair of segments.
                        prevy = -y;
                        prevx = i;
                }
            }
        }

        /// <summary>
        /// Walks from the first point along the line's angle, one unit at a time, for the rounded
        /// length, rounding each step to a pixel and stamping a drawPoint. For example, (0,0) to
        /// (3,4) has length 5 and gives 6 stamps. Equal endpoints give one stamp, since Atan2(0, 0)
        /// is 0.
        /// </summary>
        public void drawLine(int x_coord1, int x_coord2, int y_coord1, int y_coord2, int scale, Color color, ref Bitmap image)
        {
            int yd = y_coord2 - y_coord1;
            int xd = x_coord2 - x_coord1;
            double Theta = Math.Atan2(yd, xd);

            int longside = System.Convert.ToInt32(Math.Sqrt(Math.Pow(xd,2) + Math.Pow(yd,2)));
            for (int r = 0; r <= longside; r++)
            {
                drawPoint(x_coord1 + System.Convert.ToInt32(r * Math.Cos(Theta)), y_coord1 + System.Convert.ToInt32(r * Math.Sin(Theta)), scale, color, ref image);

            }
        }

        /// <summary>
        /// The edges include xo + width and yo + height, so the outline spans width + 1 by height +
        /// 1 pixels.
        /// </summary>
        public void drawBox(int xo, int yo, int width, int height, int scale, Color color, ref Bitmap image)
        {
            for (int x = xo; x <= xo + width; x++)
            { drawPoint(x, yo, scale, color, ref image); drawPoint(x, yo + height, scale, color, ref image); }

            for (int y = yo; y <= yo + height; y++)
            { drawPoint(xo, y, scale, color, ref image); drawPoint(xo + width, y, scale, color, ref image); }
        }
        /// <summary>
        /// Stamps a drawPoint on every pixel of the inclusive rectangle. Any scale above 0 makes
        /// the stamps overlap and spreads the fill past the edges.
        /// </summary>
        public void drawFilledBox(int xo, int yo, int width, int height, int scale, Color color, ref Bitmap image)
        {
            for (int x = xo; x <= xo + width; x++)
                for (int y = yo; y <= yo + height; y++)
                { drawPoint(x, y, scale, color, ref image); }
        }

        /// <summary>
        /// Draws digits, 'E', '-', '+' and '.' as line strokes whose bottom rests on y_coord. Each
        /// glyph is 8 × dash high and 4 × dash wide, and the pen moves 6 × dash after each. dash is
        /// scale + 1, so scale 0 gives 8-pixel digits. Any other character, such as a comma decimal
        /// separator, draws nothing and does not move the pen.
        /// </summary>
        public void drawString(int x_coord, int y_coord, string NumberString, int scale, Color color, ref Bitmap image)
        {
            int dash =scale+1;
            int x1, x2, y1, y2;

            foreach (char character in NumberString)
            {
                switch (character)
                {
                    case '1':
                        {
                            //this is a straight vertical line, just put at this position
                            x1 = x_coord + dash;
                            x2 = x_coord + 3 * dash;
                            y1 = y_coord;
                            y2 = y1;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x_coord + dash * 2;
                            x2 = x1;
                            y1 = y2;
                            y2 = y_coord - dash * 8;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash;
                            y1 = y2;
                            y2 = y1 + dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case '2':
                        {
                            x1 = x_coord;
                            x2 = x1 + dash;
                            y1 = y_coord - dash * 7;
                            y2 = y1 - dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 + dash * 2;
                            y1 = y2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 + dash;
                            y1 = y2;
                            y2 = y1 + dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            y1 = y2;
                            y2 = y1 + dash * 2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x_coord;
                            y1 = y2;
                            y2 = y1 + dash * 4;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            y1 = y2;
                            y2 = y1 + dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 + dash * 4;
                            y1 = y2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case '3':
                        {
                            x1 = x_coord;
                            x2 = x1 + dash;
                            y1 = y_coord - dash * 7;
                            y2 = y1 - dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 + dash * 2;
                            y1 = y2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 + dash;
                            y1 = y2;
                            y2 = y1 + dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            y1 = y2;
                            y2 = y1 + dash * 2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash;
                            y1 = y2;
                            y2 = y1 + dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash * 2;
                            y1 = y2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x_coord + dash * 4;
                            x2 = x1;
                            y1 = y_coord - 3 * dash;
                            y2 = y1 + dash * 2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2; x2 = x1 - dash;
                            y1 = y2;
                            y2 = y1 + dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash * 2;
                            y1 = y2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash;
                            y1 = y2;
                            y2 = y1 - dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case '4':
                        {

                            // The stem runs from the baseline to the top. The diagonal goes
                            // down-left to 3 × dash above the baseline, and the crossbar goes
                            // right from there.
                            x1 = x_coord + dash * 3;
                            x2 = x1;
                            y1 = y_coord;
                            y2 = y_coord - dash * 8;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash * 3;
                            y1 = y2;
                            y2 += dash * 5;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 + dash * 4;
                            y1 = y2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case '5':
                        {

                            x1 = x_coord + dash * 4;
                            x2 = x_coord;
                            y1 = y_coord - dash * 8;
                            y2 = y1;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            y1 = y2;
                            y2 = y1 + dash * 4;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 + dash * 3;
                            y1 = y2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 + dash;
                            y1 = y2;
                            y2 = y1 + dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            y1 = y2;
                            y2 = y1 + dash * 2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash;
                            y1 = y2;
                            y2 = y1 + dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x_coord;
                            y1 = y2;
                            y2 = y_coord;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }
                    case '6':
                        {

                            // The hook and the left side stop at the baseline. The circle, centred
                            // 2 × dash above the baseline, forms the lower bowl.
                            x1 = x_coord + dash * 4;
                            x2 = x1 - dash;
                            y1 = y_coord - dash * 7;
                            y2 = y1 - dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - 2 * dash;
                            y1 = y2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash;
                            y1 = y2;
                            y2 = y1 + dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            y1 = y2;
                            y2 = y1 + dash * 6;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);

                            x1 = x_coord + dash * 2;
                            y1 = y_coord - dash * 2;
                            drawCircle(x1, y1, 2 * dash, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case '7':
                        {

                            x1 = x_coord;
                            x2 = x1 + dash * 4;
                            y1 = y_coord - dash * 8;
                            y2 = y1;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x_coord;
                            y1 = y2;
                            y2 = y_coord;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case '8':
                        {

                            // Two circles of radius 2 × dash, centred 2 × dash and 6 × dash above
                            // the baseline, stack to fill the full 8 × dash height.
                            x1 = x_coord + dash * 2;
                            y1 = y_coord - dash * 2;
                            drawCircle(x1, y1, 2 * dash, scale, color, ref image);
                            y1 -= dash * 4;
                            drawCircle(x1, y1, 2 * dash, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }
                    case '9':
                        {
                            // The bowl is a circle centred 6 × dash above the baseline. The tail
                            // runs down the right side and curls left at the bottom.
                            x1 = x_coord + dash * 2;
                            y1 = y_coord - dash * 6;
                            drawCircle(x1, y1, 2 * dash, scale, color, ref image);
                            x1 = x_coord + dash * 4;
                            x2 = x1;
                            y1 = y_coord - dash * 4;
                            y2 = y1 + dash * 3;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash;
                            y1 = y2;
                            y2 = y1 + dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash * 2;
                            y1 = y2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 - dash;
                            y1 = y2;
                            y2 = y1 - dash;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case '0':
                        {
                            // Draws four sides with gaps at the corners, so the outline closes
                            // without a second pass.
                            x1 = x_coord + dash;
                            x2 = x1 + dash * 2;
                            y1 = y_coord;
                            y2 = y1;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x_coord + dash * 4;
                            x2 = x1;
                            y1 = y_coord - dash;
                            y2 = y1 - dash * 6;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x_coord + dash;
                            x2 = x1 + dash * 2;
                            y1 = y_coord - dash * 8;
                            y2 = y1;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x_coord;
                            x2 = x1;
                            y1 = y_coord - dash;
                            y2 = y1 - dash * 6;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case 'E':
                        {
                            x1 = x_coord;
                            x2 = x1;
                            y1 = y_coord;
                            y2 = y1 - dash * 8;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x2;
                            x2 = x1 + dash * 4;
                            y1 = y2;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x_coord;
                            x2 = x1 + dash * 2;
                            y1 = y_coord - dash * 4;
                            y2 = y1;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x_coord;
                            x2 = x1 + dash * 4;
                            y1 = y_coord;
                            y2 = y1;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case '-':
                        {
                            x1 = x_coord;
                            x2 = x_coord + dash * 4;
                            y1 = y_coord - dash * 4;
                            y2 = y1;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case '+':
                        {
                            x1 = x_coord;
                            x2 = x_coord + dash * 4;
                            y1 = y_coord - dash * 4;
                            y2 = y1;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x1 = x_coord + dash * 2;
                            x2 = x1;
                            y1 = y_coord - dash * 2;
                            y2 = y1 - dash * 4;
                            drawLine(x1, x2, y1, y2, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }

                    case '.':
                        {
                            // A single dot at the baseline, yet it still takes a full 6 × dash
                            // advance, like a digit.
                            x1 = x_coord + dash * 2;
                            y1 = y_coord;
                            drawPoint(x1, y1, scale, color, ref image);
                            x_coord += 6 * dash;
                            break;
                        }
                }
            }
        }

       /// <summary>
       /// If the dialog is cancelled, FileName stays empty, so the length check skips the save. The
       /// image is always written in BMP format. AddExtension adds ".bmp" only when the name typed
       /// has no extension.
       /// </summary>
       public void saveImageBMP(Image imageBox)
        {
            SaveFileDialog saver= new SaveFileDialog();
            saver.DefaultExt = "bmp";
            saver.AddExtension = true;
            saver.OverwritePrompt = true;
            saver.ValidateNames = true;
            saver.ShowDialog();
            if (saver.FileName.Length > 0)
            {
                  imageBox.Save(saver.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
            }
        }

    }
}
