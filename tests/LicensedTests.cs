/*
 * Tests the licensed features of the main window: random inputs, parametric studies, the expected
 * spot, altitude-varying and frozen turbulence, and target-in-the-loop phase control, and also
 * that an unlicensed user is kept out of them. Each test runs inside Ui.Run on the window thread
 * and unlocks the features with License. It then raises handlers by name through Ui.Call, while an
 * Answers object fills each modal dialog in the order the dialogs open. Results are read back by
 * reflection from private fields such as ParamStudyData, OutXYIntensity and SPGD_Counts. Answers
 * must be queued in the order their dialogs appear, because an unused or missing answer fails the
 * test when the using block disposes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

/// <summary>
/// The licensed jobs, run behind the licence check: each test sets Registered itself and enables
/// the menu items as the purchase handler does.
/// </summary>
[Collection("ui")]
public class LicensedTests
{
    /// <summary>
    /// Writes the private Registered field directly and sets the menu items by hand, so the
    /// licensed handlers can be reached without going through any purchase dialog; the unlicensed
    /// test at the end checks these same four items and Purchase License in their default state.
    /// </summary>
    static void License(Main_Window w)
    {
        Ui.Set(w, "Registered", true);
        foreach (string item in new[] { "useRandomInputsToolStripMenuItem", "parametricStudiesToolStripMenuItem1", "varyCn2WithAltitudeToolStripMenuItem", "freezeTurbulenceToolStripMenuItem" })
            Ui.Get<ToolStripMenuItem>(w, item).Enabled = true;
        Ui.Get<ToolStripMenuItem>(w, "purchaseLicenseToolStripMenuItem").Visible = false;
    }

    /// <summary>
    /// Copies one row of the two-dimensional ParamStudyData array into a flat array whose length is
    /// the array's second dimension, so a study of 51 points gives 51 values; the tests treat row 0
    /// as power in the bucket and row 1 as peak intensity.
    /// </summary>
    static double[] Row(Main_Window w, int row)
    {
        double[,] data = Ui.Get<double[,]>(w, "ParamStudyData");
        return Enumerable.Range(0, data.GetLength(1)).Select(i => data[row, i]).ToArray();
    }

    /// <summary>
    /// Answers a Propagate dialog by setting only its Cn2 box and pressing Done; this is used
    /// wherever a step or study asks for the turbulence level.
    /// </summary>
    static Action<Form> Cn2(string value)
    {
        return Ui.Done<Propagate>(d => d.textBox_Cn2.Text = value);
    }

    /// <summary>
    /// Answers a study set-up dialog: Yes, and the maximum (the last text box) set to max.
    /// </summary>
    static Action<Form> EnableStudy(string max)
    {
        return f =>
        {
            // Only controls inside group boxes are searched, so a Yes radio button placed directly
            // on the form would stay unchecked.
            foreach (Control c in f.Controls.OfType<GroupBox>().SelectMany(g => g.Controls.Cast<Control>()))
                if (c.Name.EndsWith("_Yes")) ((RadioButton)c).Checked = true;
            // The maximum is taken by its order in the form's own Controls collection, not by its
            // position on screen; text boxes inside group boxes are not counted.
            f.Controls.OfType<TextBox>().Last().Text = max;
            Ui.Get<Button>(f, "button_Done").PerformClick();
        };
    }

    /// <summary>
    /// Propagates once without noise and keeps copies of the input field and output intensity, then
    /// turns on random inputs with a relative phase error of 0.3 and a BQ of 1.5 and propagates
    /// again, so the noise can be seen in both the source and the result.
    /// </summary>
    [Fact]
    public void RandomNoiseChangesTheSourceAndTheResult()
    {
        Ui.Run(w =>
        {
            License(w);
            using (new Answers()) Ui.Propagate(w);
            // The copies are cloned, so the values from before the noise stay fixed even if the
            // program writes into the same arrays.
            var source = (Meta.Numerics.Complex[,])Ui.Get<Meta.Numerics.Complex[,]>(w, "InputField").Clone();
            var result = (double[,])Ui.Get<double[,]>(w, "OutXYIntensity").Clone();
            using (new Answers(Ui.Done<randomNoise>(d =>
            {
                d.radioButton_Yes_Noise.Checked = true;
                d.textBox_relative_phase_error.Text = "0.3";
                d.textBox_BQ.Text = "1.5";
            })))
            {
                Ui.Call(w, "useRandomInputsToolStripMenuItem_Click");
                Ui.Propagate(w);
            }
            Assert.True(Ui.Get<bool>(w, "RandomNoise"));
            // The label shows the phase error to two decimals, so 0.3 reads "0.30".
            Assert.Equal("0.30", Ui.Text(w, "label_Phase_Noise"));
            Assert.NotEqual(source[40, 60].Im, Ui.Get<Meta.Numerics.Complex[,]>(w, "InputField")[40, 60].Im);
            // xUnit compares the two arrays element by element, so one changed cell is enough to
            // pass.
            Assert.NotEqual(result, Ui.Get<double[,]>(w, "OutXYIntensity"));

            // A single Gaussian hexagon ten noise cells across: its corners read the noise map's edge.
            using (var a = new Answers(Ui.Done<Structure_HexBeamlets>(d =>
            {
                d.numericUpDown_Rings.Value = 0;
                d.radioButton_beamletType_Gaussian.Checked = true;
                d.textBox_Width_of_Subapertures.Text = "0.4";
                d.textBox_Beamlet_Radius.Text = "0.02";
            })))
            {
                Ui.Call(w, "hexagonalBeamletsToolStripMenuItem_Click");
                // Any message box raised while the hexagon is set up would be recorded in Messages
                // and fail this check.
                Assert.Empty(a.Messages);
            }
            Assert.Equal(10, Ui.Get<int>(w, "StrehlPhaseChanges"));
        });
    }

    /// <summary>
    /// The Gaussian beam radius study measures the bucket against the whole, untruncated Gaussian:
    /// a single beamlet of radius 0.05 m with a 0.1 m waist passes at most 1 - exp(-0.5) of it.
    /// </summary>
    [Fact]
    public void GaussianBeamRadiusStudyCountsThePowerTheApertureCuts()
    {
        // The dialogs open in call order: the circular-structure dialog first, then the study
        // set-up, which gets a maximum beam radius of 0.1.
        Ui.Run(w =>
        {
            License(w);
            using (new Answers(Ui.Done<Structure_Circular>(d =>
            {
                d.numericUpDown_Rings.Value = 0;
                d.radioButton_beamletType_Gaussian.Checked = true;
                d.textBox_Radius_of_Subapertures.Text = "0.05";
            }), EnableStudy("0.1")))
            {
                Ui.Call(w, "hexagonalArrayToolStripMenuItem_Click");
                Ui.Call(w, "pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem_Click");
                Ui.Propagate(w);
            }
            // The last point is the largest beam radius, w = 0.1, over an aperture of r = 0.05. A
            // Gaussian passes 1 - exp(-2r²/w²) inside radius r, which is 1 - exp(-2 × 0.0025 /
            // 0.01) = 1 - exp(-0.5) ≈ 0.39, so a result above that would count power the aperture
            // cuts off.
            Assert.InRange(Row(w, 0).Last(), 0.01, 1 - Math.Exp(-0.5));
        });
    }

    /// <summary>
    /// Calls the private instance method findSpotSize by reflection with a range in metres; the
    /// tests treat elements 0 and 1 of the result as the spot on the two axes.
    /// </summary>
    static double[] Spot(Main_Window w, double range)
    {
        return (double[])typeof(Main_Window).GetMethod("findSpotSize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(w, new object[] { range });
    }

    /// <summary>
    /// The expected spot that buckets and studies rest on: square rectangular beamlets with strong
    /// relative phase noise spread alike on both axes, and with turbulence the spot at 5 km is the
    /// same whether the path ends there or at 10 km.
    /// </summary>
    [Fact]
    public void ExpectedSpotFollowsPhaseNoiseOnBothAxesAndTheRangeAsked()
    {
        Ui.Run(w =>
        {
            License(w);
            // Four answers, in order: a 2-by-2 rectangular array, full relative phase noise, then
            // the two Propagate dialogs opened by the two step 3 clicks, the first setting Cn2 and
            // the second the path length of 5000.
            using (new Answers(Ui.Done<Structure_Rectangular>(d => d.numericUpDown_Rect_Subapertures.Value = 2),
                               Ui.Done<randomNoise>(d => { d.radioButton_Yes_Noise.Checked = true; d.textBox_relative_phase_error.Text = "1"; }),
                               Cn2("1E-14"), Ui.Done<Propagate>(d => d.textBox_Prop_Distance.Text = "5000")))
            {
                Ui.Call(w, "rectangularBeamletsToolStripMenuItem_Click");
                Ui.Call(w, "useRandomInputsToolStripMenuItem_Click");
                double[] spot = Spot(w, 10000);
                // The precision argument of 9 makes xUnit round both values to nine decimals, so
                // the two axes must agree to that level.
                Assert.Equal(1, spot[0] / spot[1], 9);
                // The first step 3 click takes the Cn2 answer, so the spot at 5000 m is computed
                // with turbulence while the path still ends at its earlier length.
                Ui.Call(w, "step3ToolStripMenuItem_Click");
                double[] at5km = Spot(w, 5000);
                // The second step 3 click shortens the path to 5000 m, so both spots at 5000 m
                // must match however far the path runs.
                Ui.Call(w, "step3ToolStripMenuItem_Click");
                Assert.Equal(1, at5km[0] / Spot(w, 5000)[0], 9);
            }
        });
    }

    /// <summary>
    /// Each row gives the handler to raise, the text label_Param_Study must then show, and the
    /// maximum typed into the study's set-up dialog, in that study's own units, such as 12000 for
    /// PIB vs Range.
    /// </summary>
    public static IEnumerable<object[]> Studies()
    {
        yield return new object[] { "bQVsApertureJitterToolStripMenuItem_Click", "PIB vs Aperture Jitter", "2E-6" };
        yield return new object[] { "bQVsSubapertureJitterToolStripMenuItem_Click", "PIB vs Beamlet Jitter", "2E-6" };
        yield return new object[] { "bQVsRelativePhaseNoiseToolStripMenuItem_Click", "PIB vs Relative Phase Noise", "0.5" };
        yield return new object[] { "bQVsSubaperturePhaseNoiseToolStripMenuItem_Click", "PIB vs Beamlet BQ", "3" };
        yield return new object[] { "bQVsTurbulenceToolStripMenuItem_Click", "PIB vs Turbulence", "1E-15" };
        yield return new object[] { "bQVsPitchToolStripMenuItem_Click", "PIB vs Pitch", "0.2" };
        yield return new object[] { "pIBVsRangeToolStripMenuItem_Click", "PIB vs Range", "12000" };
        yield return new object[] { "pIBAndPeakIVsGaussianBeamRadiusToolStripMenuItem_Click", "PIB vs Gaussian Beam Radius", "0.06" };
    }

    /// <summary>
    /// Each study with a set-up dialog: Yes with a new maximum, Propagate fills every point of
    /// the data, and Parametric Study Curves shows them.
    /// </summary>
    [Theory]
    [MemberData(nameof(Studies))]
    public void ParametricStudyRunsAndShowsItsCurves(string menu, string study, string max)
    {
        Ui.Run(w =>
        {
            License(w);
            Bitmap pib = null;
            // The plot dialog's answer takes its PIB image before pressing Done, so the bitmap
            // stays referenced after the dialog closes and can be checked at the end.
            using (new Answers(EnableStudy(max), Ui.Done<ParametricStudyPlot>(d => pib = (Bitmap)Ui.Get<PictureBox>(d, "pictureBox_PIB").Image)))
            {
                Ui.Call(w, menu);
                Assert.Equal(study, Ui.Text(w, "label_Param_Study"));
                Ui.Propagate(w);
                // Every point of row 0 must lie between 0.01 and 1, and every point of row 1 must
                // be positive, so a point the run never filled fails here.
                Assert.All(Row(w, 0), pib0 => Assert.InRange(pib0, 0.01, 1));
                Assert.All(Row(w, 1), peak => Assert.True(peak > 0));
                // Opens the ParametricStudyPlot dialog, which takes the second queued answer.
                Ui.Call(w, "button_Param_Study_Click_1");
            }
            Assert.NotNull(pib);
        });
    }

    /// <summary>
    /// This study's dialog asks only Yes or No and takes no maximum; its data have a fixed length,
    /// and the point-count menu is locked while it is on.
    /// </summary>
    [Fact]
    public void PibVsNumberOfBeamletsFillsTheBeamletCounts()
    {
        Ui.Run(w =>
        {
            License(w);
            using (new Answers(Ui.Done<BucketPowerVsN>(d => d.radioButton_BucketPowervsN_Yes.Checked = true), Ui.Done<ParametricStudyPlot>(d => { })))
            {
                Ui.Call(w, "bucketPowerVsNumberOfBeamletsToolStripMenuItem_Click");
                Ui.Propagate(w);
                Ui.Call(w, "button_Param_Study_Click_1");
            }
            double[] pib = Row(w, 0);
            // Each index is treated as a beamlet count, so 41 points cover counts 0 to 40.
            Assert.Equal(41, pib.Length);
            // Only these five counts are required to hold positive power.
            foreach (int n in new[] { 1, 3, 7, 19, 37 }) Assert.True(pib[n] > 0);

            // The point count is fixed while the study is on, and free again once it is turned off,
            // in its own dialog or by Turn Off Any Study.
            ToolStripMenuItem points = Ui.Get<ToolStripMenuItem>(w, "parametricStudyDataPointsToolStripMenuItem");
            Assert.False(points.Enabled);
            // The two answers serve two successive openings of the same dialog: the first turns
            // the study off and the second turns it back on.
            using (new Answers(Ui.Done<BucketPowerVsN>(d => Ui.Get<RadioButton>(d, "radioButton_BucketPowervsN_No").Checked = true),
                               Ui.Done<BucketPowerVsN>(d => d.radioButton_BucketPowervsN_Yes.Checked = true)))
            {
                Ui.Call(w, "bucketPowerVsNumberOfBeamletsToolStripMenuItem_Click");
                Assert.True(points.Enabled);
                Ui.Call(w, "bucketPowerVsNumberOfBeamletsToolStripMenuItem_Click");
                Assert.False(points.Enabled);
            }
            // Turning every study off must also unlock the point count.
            Ui.Call(w, "turnOffAnyStudyThatMayBeOnToolStripMenuItem_Click");
            Assert.True(points.Enabled);
        });
    }

    [Fact]
    public void InstantaneousPibVsSampleNeedsTurbulenceThenSamplesIt()
    {
        Ui.Run(w =>
        {
            License(w);
            using (var a = new Answers(Cn2("1E-15")))
            {
                // Ui.Call is used here instead of Ui.Propagate because the run is refused, and
                // waiting for a run to end would find none.
                Ui.Call(w, "instantaneousPIBVsSampleToolStripMenuItem_Click");
                Ui.Call(w, "button_Propagate_Click_1");
                Assert.Equal("You need to set the turbulence level first.", a.Messages.Last());
                // Step 3 opens the Propagate dialog, which the Cn2 answer fills, so the second
                // attempt has turbulence and runs.
                Ui.Call(w, "step3ToolStripMenuItem_Click");
                Ui.Propagate(w);
            }
            // Turbulence changes from sample to sample, so row 0 must hold 21 different power
            // values.
            Assert.Equal(21, Row(w, 0).Distinct().Count());
        });
    }

    /// <summary>
    /// Set # of Data Points, Turn ON Image Save with a base file name, then Turn OFF.
    /// </summary>
    [Fact]
    public void DataPointsAndFramesWrittenWhileAStudyRuns()
    {
        // TempFile deletes earlier frame files, so the count of bitmaps below sees only this run's
        // frames.
        string frames = Ui.TempFile("frame");
        Ui.Run(w =>
        {
            License(w);
            // The answers follow the dialogs in call order: 51 data points, the file dialog for
            // the base frame name, then the pitch study set-up with a maximum of 0.2.
            using (new Answers(Ui.Done<StudyDataPoints>(d => d.radioButton_51.Checked = true), Ui.File(frames), EnableStudy("0.2")))
            {
                Ui.Call(w, "parametricStudyDataPointsToolStripMenuItem_Click");
                Ui.Call(w, "turnONImageSaveToolStripMenuItem_Click");
                Ui.Call(w, "chooseBaseFilenameForFramesToolStripMenuItem_Click_1");
                Ui.Call(w, "bQVsPitchToolStripMenuItem_Click");
                Ui.Propagate(w);
            }
            Assert.Equal(51, Row(w, 0).Length);
            // One bitmap is written per data point, each named from the base "frame" in the same
            // folder.
            Assert.Equal(51, Directory.GetFiles(Path.GetDirectoryName(frames), "frame*.bmp").Length);
            Ui.Call(w, "turnOffAnyStudyThatMayBeOnToolStripMenuItem_Click");
            Assert.Equal("None", Ui.Text(w, "label_Param_Study"));
        });
    }

    /// <summary>
    /// M^2 is swept from 1 to the maximum: with a maximum of 1 every point is the same.
    /// </summary>
    [Fact]
    public void BeamletBqStudySweepsFromOneToTheMaximum()
    {
        Ui.Run(w =>
        {
            License(w);
            using (new Answers(EnableStudy("1")))
            {
                Ui.Call(w, "bQVsSubaperturePhaseNoiseToolStripMenuItem_Click");
                Ui.Propagate(w);
            }
            // Sweeping from 1 to a maximum of 1 gives the same M^2 at every point, so all of row 0
            // collapses to one value.
            Assert.Single(Row(w, 0).Distinct());
        });
    }

    /// <summary>
    /// A study is refused for a solution type that cannot run it.
    /// </summary>
    [Fact]
    public void StudyRefusedForASolutionTypeThatCannotRunIt()
    {
        Ui.Run(w =>
        {
            License(w);
            using (var a = new Answers())
            {
                Ui.Get<RadioButton>(w, "radioButton_Fraunhofer").Checked = true;
                Ui.Call(w, "bQVsTurbulenceToolStripMenuItem_Click");
                // The refusal must be the only message box raised.
                Assert.Equal("You may not use this study with the currently-selected solution type.", a.Messages.Single());
            }
            // The refused study must leave the stored study type at "None".
            Assert.Equal("None", Ui.Get<string>(w, "ParametricStudyType"));
        });
    }

    /// <summary>
    /// Turbulence that varies with altitude, by the Hufnagel-Valley model and then by a table
    /// read from a file: each changes the turbulence strength the BPM propagation uses.
    /// </summary>
    [Fact]
    public void TurbulenceVariesWithAltitudeByModelAndByTable()
    {
        string table = Ui.TempFile("table.txt");
        // The table mixes space, comma and tab separators and has a blank line, so all three
        // separators and the empty line must be handled when the file is read.
        File.WriteAllText(table, "0 1E-14\n500, 1E-15\n\n1000\t1E-17\n");
        Ui.Run(w =>
        {
            License(w);
            var fried = new List<string>();
            // Four answers, in order: the Propagate dialog for step 3, the first Turbulence dialog
            // (Hufnagel-Valley from 100 to 3000), the second Turbulence dialog, whose Table button
            // opens a file dialog, and the table path for that file dialog.
            using (new Answers(Ui.Done<Propagate>(d => d.textBox_Cn2.Text = "1E-15"),
                Ui.Done<Turbulence>(d => { d.radioButton_Yes_Turb_Vary.Checked = true; d.radioButton_HV.Checked = true; d.textBox_Source_Alt.Text = "100"; d.textBox_Target_Alt.Text = "3000"; }),
                Ui.Done<Turbulence>(d => Ui.Get<Button>(d, "button_Table").PerformClick()), Ui.File(table)))
            {
                Ui.Call(w, "step3ToolStripMenuItem_Click");
                // The Fried label is read after each of the three turbulence set-ups, and each
                // reading must differ from the other two.
                fried.Add(Ui.Text(w, "label_Fried"));
                Ui.Call(w, "varyCn2WithAltitudeToolStripMenuItem_Click_1");
                Assert.Equal("Cn^2 varies with altitude (Hufnagel-Valley)", Ui.Text(w, "label_Cn2_title"));
                fried.Add(Ui.Text(w, "label_Fried"));
                // Both labels must parse to finite numbers under the altitude model.
                foreach (double value in new[] { "label_Fried", "label_Rytov" }.Select(label => double.Parse(Ui.Text(w, label))))
                    Assert.False(double.IsNaN(value) || double.IsInfinity(value));
                double[,,] screens = (double[,,])Ui.Get<double[,,]>(w, "IndexDistributions").Clone();
                // The started callback runs as soon as the click returns, so the phase screens
                // must already differ from the copy before the run's timers tick.
                Ui.Propagate(w, () => Assert.NotEqual(screens, Ui.Get<double[,,]>(w, "IndexDistributions")));
                Ui.Call(w, "varyCn2WithAltitudeToolStripMenuItem_Click_1");
                Assert.Equal("Cn^2 varies with altitude (from table)", Ui.Text(w, "label_Cn2_title"));
                fried.Add(Ui.Text(w, "label_Fried"));
                Ui.Propagate(w);
            }
            Assert.Equal(3, fried.Distinct().Count());
            // Row 1, column 1 of the stored table is the Cn2 from the comma-separated line "500,
            // 1E-15".
            Assert.Equal(1E-15, Ui.Get<double[,]>(w, "TurbVsAlt")[1, 1]);
            Assert.NotEqual("", Ui.Text(w, "label_Output_Power"));
        });
    }

    [Fact]
    public void FrozenTurbulenceIsReusedUntilUnfrozen()
    {
        Ui.Run(w =>
        {
            License(w);
            var outputs = new List<double[,]>();
            using (new Answers(Ui.Done<Propagate>(d => d.textBox_Cn2.Text = "1E-15")))
            {
                Ui.Call(w, "step3ToolStripMenuItem_Click");
                // The same handler toggles freezing: this first call turns it on, and the call
                // after the loop turns it off.
                Ui.Call(w, "freezeTurbulenceToolStripMenuItem_Click");
                Assert.True(Ui.Get<Label>(w, "label_Frozen_Turb").Visible);
                for (int i = 0; i < 2; i++)
                {
                    Ui.Propagate(w);
                    // Each output is cloned, because the next propagation may write into the same
                    // array.
                    outputs.Add((double[,])Ui.Get<double[,]>(w, "OutXYIntensity").Clone());
                }
                Ui.Call(w, "freezeTurbulenceToolStripMenuItem_Click");
                Ui.Propagate(w);
                // No clone is needed here, since no run follows.
                outputs.Add(Ui.Get<double[,]>(w, "OutXYIntensity"));
            }
            Assert.Equal(outputs[0], outputs[1]);
            Assert.NotEqual(outputs[1], outputs[2]);
        });
    }

    /// <summary>
    /// Target-in-the-loop control: Yes, Start, Pause, Continue to the chosen number of
    /// iterations with the power in the bucket never falling, View Phase and its saved file,
    /// Reset Count and Full Reset.
    /// </summary>
    [Fact]
    public void TargetInTheLoopPhaseControl()
    {
        string phases = Ui.TempFile("phases.txt");
        Ui.Run(w =>
        {
            License(w);
            // One button serves as Start, Pause, Continue and Restart; its text shows which state
            // the control loop is in.
            Button pause = Ui.Get<Button>(w, "button_Pause");
            using (new Answers(Ui.Done<PhaseView>(d => Ui.Get<Button>(d, "button_SavePhase").PerformClick()), Ui.File(phases)))
            {
                Ui.Propagate(w);
                // The power in the bucket before any control is applied is the baseline the loop
                // must not fall below.
                double start = double.Parse(Ui.Text(w, "label_PIB_Calculated"));
                Ui.Get<RadioButton>(w, "radioButton_SPGD_Yes").Checked = true;
                Ui.Get<NumericUpDown>(w, "numericUpDown_SPGD_Iterations").Value = 8;
                Assert.Equal("Start", pause.Text);
                Ui.Call(w, "button_Pause_Click_1");
                // Waits for at least two iterations before pausing, so the pause interrupts a loop
                // that is already running.
                Ui.WaitFor(() => Ui.Get<int>(w, "SPGD_Counts") >= 2);
                Ui.Call(w, "button_Pause_Click_1");
                Assert.Equal("Continue", pause.Text);
                int paused = Ui.Get<int>(w, "SPGD_Counts");
                // Pumps messages for about half a second, so a loop that was still running would
                // have time to advance the count.
                for (int i = 0; i < 50; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                Assert.Equal(paused, Ui.Get<int>(w, "SPGD_Counts"));
                Ui.Call(w, "button_Pause_Click_1");
                // Continue runs on to the 8 iterations chosen, after which the button reads
                // Restart.
                Ui.WaitFor(() => pause.Text == "Restart");
                Assert.Equal(8, Ui.Get<int>(w, "SPGD_Counts"));
                // The stored value is a percentage, so dividing by 100 puts it on the same scale
                // as the fraction shown in the label.
                Assert.True(Ui.Get<double>(w, "LastPercentPowerInBucket") / 100 >= start);

                // View Phase opens PhaseView, whose save button opens the file dialog that takes
                // the phases path.
                Ui.Call(w, "button_Phase_Distribution_Click_1");
                Ui.Call(w, "button_Reset_Click_1");
                Assert.Equal("0", Ui.Text(w, "label_SPGD_Prop_Count"));
                Ui.Call(w, "button_Reset_Turb_Click_1");
                Assert.Equal("Restart", pause.Text);
            }
            string[] lines = File.ReadAllLines(phases);
            Assert.StartsWith("Subaperture #, Piston", lines[0]);
            // The saved file has a header line, so four lines in all.
            Assert.Equal(4, lines.Length);
        });
    }

    /// <summary>
    /// Without a licence the advanced items stay disabled, SPGD Yes is refused with its message
    /// and Purchase License stays visible.
    /// </summary>
    [Fact]
    public void UnlicensedUserIsKeptFromTheLicensedJobs()
    {
        Ui.Run(w =>
        {
            using (var a = new Answers())
            {
                // Checking SPGD Yes without a licence must raise exactly one message box and leave
                // the SPGD field false.
                Ui.Get<RadioButton>(w, "radioButton_SPGD_Yes").Checked = true;
                Assert.Equal("I'm sorry but you must be a licensed user to do this.", a.Messages.Single());
            }
            Assert.False(Ui.Get<bool>(w, "SPGD"));
            // The drop-down handler runs before the items are checked, so the checks see whatever
            // state it leaves.
            Ui.Call(w, "AdvOptToolStripMenuItem_DropDownOpened");
            foreach (string item in new[] { "useRandomInputsToolStripMenuItem", "parametricStudiesToolStripMenuItem1", "varyCn2WithAltitudeToolStripMenuItem", "freezeTurbulenceToolStripMenuItem" })
                Assert.False(Ui.Get<ToolStripMenuItem>(w, item).Enabled);
            // Available is checked rather than Visible, because Visible reads false for any item
            // whose menu is not shown.
            Assert.True(Ui.Get<ToolStripMenuItem>(w, "purchaseLicenseToolStripMenuItem").Available);
        });
    }
}
