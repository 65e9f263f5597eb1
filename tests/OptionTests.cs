/*
 * Tests the main window's free options: the bucket size, manual Q, resolution, the bucket size
 * from the expected spot, the display choices, and the beam radius and PIB plot windows. Each test
 * opens a fresh window through Ui.Run, fills dialogs with Answers, and checks the result through
 * private fields, label text and the pixels of the plotted bitmaps.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

/// <summary>
/// The bucket, Q, resolution and display options and the plot windows, each run from the main
/// window as Main creates it.
/// </summary>
[Collection("ui")]
public class OptionTests
{
    [Fact]
    public void ChooseTargetBucketSize()
    {
        Ui.Run(w =>
        {
            using (new Answers()) Ui.Propagate(w);
            string before = Ui.Text(w, "label_PIB_Calculated");
            // The dialog sets both spot diameters to 0.3, and the PIB label must rise above its
            // default-run value without a new propagation.
            using (new Answers(Ui.Done<ManualSpotSize>(d =>
            {
                d.radioButton_ManSpotSize_Y.Checked = true;
                d.textBox_SpotDiameter0.Text = "0.3";
                d.textBox_SpotDiameter1.Text = "0.3";
            })))
                Ui.Call(w, "chooseTargetBucketSizeToolStripMenuItem_Click");
            Assert.True(Ui.Get<Label>(w, "label_ManualSpotSize").Visible);
            Assert.Equal(new[] { 0.3, 0.3 }, Ui.Get<double[]>(w, "ManualSpotSize"));
            Assert.True(double.Parse(Ui.Text(w, "label_PIB_Calculated")) > double.Parse(before));
        });
    }

    [Fact]
    public void ChooseQ()
    {
        Ui.Run(w =>
        {
            // Manual Q is set with the HE BPM solution selected.
            Ui.Get<RadioButton>(w, "radioButton_HE_BPM").Checked = true;
            using (new Answers(Ui.Done<ManualQ>(d => { d.radioButton_QYes.Checked = true; d.numericUpDown_Q.Value = 12; })))
                Ui.Call(w, "manualQToolStripMenuItem_Click");
            Assert.Equal("12", Ui.Text(w, "label_Q"));
            Assert.True(Ui.Get<Label>(w, "label_MQ").Visible);
        });
    }

    [Fact]
    public void ChooseResolution()
    {
        Ui.Run(w =>
        {
            using (new Answers(Ui.Done<Resolution>(d => d.radioButton_Normal.Checked = true)))
                Ui.Call(w, "resolutionToolStripMenuItem_Click");
            // Normal resolution gives 101 radial points and a source grid 201 cells wide.
            Assert.Equal(101, Ui.Get<int>(w, "RadialVectorLen"));
            Assert.Equal(201, Ui.Get<double[,]>(w, "InXYIntensity").GetLength(0));
        });
    }

    [Fact]
    public void SetBucketSizeToTheExpectedSpot()
    {
        Ui.Run(w =>
        {
            using (new Answers()) Ui.Propagate(w);
            Ui.Call(w, "button_spot_size_Click_1");
            Assert.True(Ui.Get<bool>(w, "ManSpotSize"));
            Assert.True(Ui.Get<double[]>(w, "ManualSpotSize")[0] > 0);
            Assert.True(Ui.Get<Label>(w, "label_ManualSpotSize").Visible);
        });
    }

    [Fact]
    public void DisplayOptionsRedrawTheImages()
    {
        Ui.Run(w =>
        {
            using (new Answers()) Ui.Propagate(w);
            PictureBox target = Ui.Get<PictureBox>(w, "imageBox3");
            Image plain = target.Image;
            Ui.Get<RadioButton>(w, "radioButton_display_bucket_yes").Checked = true;
            Assert.NotSame(plain, target.Image);

            Assert.True(Ui.Get<bool>(w, "PIBBasedOnSource"));
            Ui.Get<RadioButton>(w, "radioButton_PIB_T").Checked = true;
            Assert.False(Ui.Get<bool>(w, "PIBBasedOnSource"));

            Ui.Get<RadioButton>(w, "radioButton_Gray").Checked = true;
            Color c = ((Bitmap)Ui.Get<PictureBox>(w, "imageBox1").Image).GetPixel(10, 10);
            // A pixel with equal red, green and blue is grey, so the grayscale choice has redrawn
            // the source image.
            Assert.True(c.R == c.G && c.G == c.B);

            Image linear = target.Image;
            Ui.Get<RadioButton>(w, "radioButton_NonLinearI").Checked = true;
            Assert.False(Ui.Get<bool>(w, "LinearIntensity"));
            Assert.NotSame(linear, target.Image);

            Ui.Get<HScrollBar>(w, "hScrollBar_display_threshold").Value = 50;
            // Setting Value does not raise the Scroll event, so the handler is called directly
            // with an EndScroll at 50, which must become a threshold of 0.5.
            Ui.Call(w, "hScrollBar_display_threshold_Scroll_1", w, new ScrollEventArgs(ScrollEventType.EndScroll, 50));
            Assert.Equal(0.5, Ui.Get<double>(w, "DisplayThreshold"));
        });
    }

    /// <summary>
    /// An unfocused beam: the radius handed to the plot grows with distance.
    /// </summary>
    [Fact]
    public void BeamRadiusVsDistanceOpensItsPlot()
    {
        Ui.Run(w =>
        {
            Bitmap plot = null;
            using (new Answers(Ui.Done<ThreeElementArray>(d => Ui.Get<RadioButton>(d, "radioButton_focus_No").Checked = true),
                               Ui.Done<BeamRadius>(d => plot = (Bitmap)Ui.Get<PictureBox>(d, "pictureBox_Plot").Image)))
            {
                Ui.Call(w, "threeElementToolStripMenuItem_Click");
                Ui.Call(w, "button_BeamRadius_Click");
            }
            // A smaller y is higher on the bitmap; x = 455 lies near the right end of the plot and
            // x = 70 near the left, so a higher curve at the far end means the radius grows with
            // distance.
            Assert.True(CurveTop(plot, 455) < CurveTop(plot, 70));
        });
    }

    /// <summary>
    /// The highest pixel of the blue curve in a column of a drawPlot box (400 x 200 at 60, 10).
    /// </summary>
    static int CurveTop(Bitmap plot, int x)
    {
        // Searches rows 11 to 209, inside the box's frame, from the top down; First throws if the
        // column has no blue pixel.
        return Enumerable.Range(11, 199).First(y => plot.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb());
    }

    [Fact]
    public void PibCurveOpensItsPlots()
    {
        Ui.Run(w =>
        {
            Bitmap pib = null;
            using (new Answers(Ui.Done<peak_I_versus_distance>(d => pib = (Bitmap)Ui.Get<PictureBox>(d, "pictureBox_PIB").Image)))
            {
                Ui.Propagate(w);
                Assert.True(Ui.Get<Button>(w, "button_PIB_Curve").Enabled);
                Ui.Call(w, "button_PIB_Curve_Click_1");
            }
            // The curve starts at the bottom of the box (PIB 0 at diameter 0) and ends at its top (1).
            Assert.Equal(Color.Blue.ToArgb(), pib.GetPixel(60, 210).ToArgb());
            // (459, 10) is the top-right corner of the 400 x 200 box drawn at (60, 10).
            Assert.Equal(Color.Blue.ToArgb(), pib.GetPixel(459, 10).ToArgb());
        });
    }
}
