/*
 * Runs each job an unlicensed user can start from the main window: source values, array and
 * beamlet layouts, propagation setup and each solver. A job is started by calling its menu handler
 * or by checking a solver button on the window, its dialog is answered through Answers, and the
 * fields and labels it sets are read back by name. Ui.Propagate runs after any setup dialog has
 * been answered. The tests share the xUnit "ui" collection with the file tests, so none of them
 * runs in parallel with those.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

/// <summary>
/// One test a job of an unlicensed user, run from the main window as Main creates it.
/// </summary>
[Collection("ui")]
public class JobTests
{
    [Fact]
    public void StartShowsSourceTurbulenceAndLabels()
    {
        Ui.Run(w =>
        {
            Assert.NotNull(Ui.Get<PictureBox>(w, "imageBox1").Image);
            Assert.NotNull(Ui.Get<PictureBox>(w, "imageBox2").Image);
            // The window opens with a default source: 1000 W shown as 1.00E03, Gaussian circular
            // beamlets, and the source and turbulence images already drawn.
            Assert.Equal("1.00E03", Ui.Text(w, "label_Input_Power"));
            Assert.Equal(Main_Window.GaussianCircular, Ui.Text(w, "label_Beamlet_Type"));
        });
    }

    [Fact]
    public void InitialValuesSetTheSourcePowerAndWindow()
    {
        Ui.Run(w =>
        {
            // One answer sets power 2500 and radius 0.5; no message means both were read as
            // numbers.
            using (var a = new Answers(Ui.Done<Initial_Values>(d => { d.textBox_Power.Text = "2500"; d.textBox_r_max.Text = "0.5"; })))
            {
                Ui.Call(w, "step1ToolStripMenuItem_Click");
                Assert.Empty(a.Messages);
            }
            // The dialog's r_max lands in the field named Max_RadiusAtTarget.
            Assert.Equal(0.5, Ui.Get<double>(w, "Max_RadiusAtTarget"));
            Assert.Equal("2.50E03", Ui.Text(w, "label_Input_Power"));
            double[,] intensity = Ui.Get<double[,]>(w, "InXYIntensity");
            // The intensity summed by PowerInBeam, divided by 2 times 377 ohms (the impedance of
            // free space), gives back 2500 W to six places.
            Assert.Equal(2500, MM.PowerInBeam(ref intensity, Ui.Get<double>(w, "Delta")) / (2 * 377), 6);
        });
    }

    [Fact]
    public void HexagonalArrayChangesTheSource()
    {
        Ui.Run(w =>
        {
            using (new Answers(Ui.Done<Structure_Circular>(d => d.numericUpDown_Rings.Value = 1)))
                Ui.Call(w, "hexagonalArrayToolStripMenuItem_Click");
            // One ring around a centre beamlet gives 1 + 6 = 7 beamlets.
            Assert.Equal(7, Ui.Get<int>(w, "N"));
        });
    }

    [Fact]
    public void ThreeElementArrayChangesTheSource()
    {
        Ui.Run(w =>
        {
            Image before = Ui.Get<PictureBox>(w, "imageBox1").Image;
            using (new Answers(Ui.Done<ThreeElementArray>(d => { d.textBox_Pitch.Text = "0.2"; d.radioButton_FlatTop.Checked = true; })))
                Ui.Call(w, "threeElementToolStripMenuItem_Click");
            Assert.Equal(0.2, Ui.Get<double>(w, "Pitch"));
            Assert.Equal(Main_Window.FlatTopCircular, Ui.Text(w, "label_Beamlet_Type"));
            // A different Image object shows that the source was redrawn.
            Assert.NotSame(before, Ui.Get<PictureBox>(w, "imageBox1").Image);
        });
    }

    [Fact]
    public void RingOfFireChangesTheSource()
    {
        Ui.Run(w =>
        {
            using (new Answers(Ui.Done<RingOfFire>(d => d.textBox_RoF_beamlets.Text = "8")))
                Ui.Call(w, "ringOfFireToolStripMenuItem_Click");
            Assert.Equal(8, Ui.Get<int>(w, "N"));
            // The ring of fire sets BeamletRings to -2, not to a count of rings.
            Assert.Equal(-2, Ui.Get<int>(w, "BeamletRings"));
        });
    }

    [Fact]
    public void RectangularBeamletsChangeTheSource()
    {
        Ui.Run(w =>
        {
            using (new Answers(Ui.Done<Structure_Rectangular>(d => d.numericUpDown_Rect_Subapertures.Value = 2)))
                Ui.Call(w, "rectangularBeamletsToolStripMenuItem_Click");
            Assert.Equal(Main_Window.FlatTopRectangular, Ui.Text(w, "label_Beamlet_Type"));
            // Two subapertures give N = 2, with flat-top rectangular beamlets.
            Assert.Equal(2, Ui.Get<int>(w, "N"));
        });
    }

    [Fact]
    public void HexagonalBeamletsChangeTheSource()
    {
        Ui.Run(w =>
        {
            using (new Answers(Ui.Done<Structure_HexBeamlets>(d => { d.numericUpDown_Rings.Value = 1; d.radioButton_beamletType_FlatTop.Checked = true; })))
                Ui.Call(w, "hexagonalBeamletsToolStripMenuItem_Click");
            Assert.Equal(Main_Window.FlatTopHex, Ui.Text(w, "label_Beamlet_Type"));
            // One ring of hexagonal beamlets gives 7, as for the hexagonal array.
            Assert.Equal(7, Ui.Get<int>(w, "N"));
        });
    }

    /// <summary>
    /// A single hexagonal beamlet with manual actuator values: an actuator count chosen after none
    /// opens the manual pitch and deviation again.
    /// </summary>
    [Fact]
    public void HexagonalBeamletActuatorsTakeManualValues()
    {
        Ui.Run(w =>
        {
            bool open = false;
            // The buttons are checked in this order inside the dialog: 7 actuators, manual
            // control, none, then 19.
            using (new Answers(Ui.Done<Structure_HexBeamlets>(d =>
            {
                d.numericUpDown_Rings.Value = 0;
                d.radioButton_DM7.Checked = true;
                d.radioButton_NoAutoAO.Checked = true;
                d.radioButton_DM0.Checked = true;
                d.radioButton_DM19.Checked = true;
                // groupBox_AO3 is read while the dialog is still open, just after 19 replaced
                // none.
                open = Ui.Get<GroupBox>(d, "groupBox_AO3").Enabled;
            })))
                Ui.Call(w, "hexagonalBeamletsToolStripMenuItem_Click");
            Assert.True(open);
            // The last choice, 19, is kept, together with manual values.
            Assert.Equal(19, Ui.Get<int>(w, "PistonActuators"));
            Assert.True(Ui.Get<bool>(w, "ManualActuatorValues"));
        });
    }

    [Fact]
    public void PropagationSetupChangesRangeAndCn2()
    {
        Ui.Run(w =>
        {
            using (new Answers(Ui.Done<Propagate>(d => { d.textBox_Prop_Distance.Text = "5000"; d.textBox_Cn2.Text = "1E-15"; })))
                Ui.Call(w, "step3ToolStripMenuItem_Click");
            // 5000 m is shown as 5.00E03, the same format as the power label.
            Assert.Equal("5.00E03", Ui.Text(w, "label_Z"));
            Assert.Equal(1e-15, Ui.Get<double>(w, "Cn2"));
        });
    }

    [Theory]
    [InlineData("radioButton_Fresnel")]
    [InlineData("radioButton_Fraunhofer")]
    [InlineData("radioButton_HE_BPM")]
    [InlineData("radioButton_FFT_BPM")]
    [InlineData("radioButton_FD_BPM")]
    [InlineData("radioButton_EMA")]
    public void EachSolverGivesTheTargetIrradianceAndPowerInTheBucket(string solver)
    {
        Ui.Run(w =>
        {
            using (new Answers())
            {
                Ui.Get<RadioButton>(w, solver).Checked = true;
                Ui.Propagate(w);
            }
            Assert.NotNull(Ui.Get<PictureBox>(w, "imageBox3").Image);
            // For every solver, between 950 and 1000 W of the 1000 W source arrives, with a power
            // in the bucket between 0.4 and 0.5.
            Assert.InRange(double.Parse(Ui.Text(w, "label_Output_Power")), 950, 1000);
            Assert.InRange(double.Parse(Ui.Text(w, "label_PIB_Calculated")), 0.4, 0.5);
        });
    }

    /// <summary>
    /// Turbulence, two Monte Carlo averages and incoherent beamlets together, through each BPM
    /// solver.
    /// </summary>
    [Theory]
    [InlineData("radioButton_HE_BPM")]
    [InlineData("radioButton_FFT_BPM")]
    [InlineData("radioButton_FD_BPM")]
    [InlineData("radioButton_EMA")]
    public void BpmSolversRunWithTurbulenceAveragesAndIncoherentBeamlets(string solver)
    {
        Ui.Run(w =>
        {
            // Cn2 of 1E-16, two Monte Carlo averages and beamlets marked not coherent; the
            // coherence button is found by name.
            using (new Answers(Ui.Done<Propagate>(d =>
            {
                d.textBox_Cn2.Text = "1E-16";
                d.numericUpDown_MCA.Value = 2;
                Ui.Get<RadioButton>(d, "radioButton_Coherent_No").Checked = true;
            })))
            {
                Ui.Get<RadioButton>(w, solver).Checked = true;
                Ui.Call(w, "step3ToolStripMenuItem_Click");
                Ui.Propagate(w);
            }
            // With these settings the power in the bucket lies between 0.85 and 1, and a Fried
            // value is shown.
            Assert.InRange(double.Parse(Ui.Text(w, "label_PIB_Calculated")), 0.85, 1);
            Assert.NotEqual("", Ui.Text(w, "label_Fried"));
        });
    }
}
