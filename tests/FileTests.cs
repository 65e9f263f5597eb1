/*
 * Drives the main window's File menu, About, Help and Purchase License handlers, and its refusals
 * of bad input, by calling handlers by name through Ui and reading fields back by name with
 * Ui.Get. Each test queues its dialog answers in an Answers block, one for each dialog the calls
 * open and in the order they open, then checks the messages Answers collects. Both classes share
 * the xUnit collection "ui", so none of their tests runs in parallel with another test of that
 * collection.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

/// <summary>
/// The File menu, About, Help and Purchase License, run from the main window as Main creates it.
/// </summary>
[Collection("ui")]
public class FileTests
{
    [Fact]
    public void SaveProjectThenOpenProjectGivesBackTheSettingsAndImages()
    {
        string project = Ui.TempFile("project.txt");
        Ui.Run(w =>
        {
            double[,] saved;
            // Four answers for the four dialogs below: range 6000 for the first setup, the save
            // path, range 9000 for the second setup, and the same path again for the open.
            using (new Answers(Ui.Done<Propagate>(d => d.textBox_Prop_Distance.Text = "6000"), Ui.File(project),
                               Ui.Done<Propagate>(d => d.textBox_Prop_Distance.Text = "9000"), Ui.File(project)))
            {
                Ui.Call(w, "step3ToolStripMenuItem_Click");
                Ui.Propagate(w);
                // Copied so the snapshot keeps the 6000 m result even if the second run writes
                // into the same array.
                saved = (double[,])Ui.Get<double[,]>(w, "OutXYIntensity").Clone();
                Ui.Call(w, "saveFileToolStripMenuItem_Click");
                Assert.True(Ui.Get<bool>(w, "ProjectSaved"));
                Ui.Call(w, "step3ToolStripMenuItem_Click");
                Ui.Propagate(w);
                Ui.Call(w, "openToolStripMenuItem_Click");
            }
            // Z back at 6000 and the saved intensity show that the open replaced both the setting
            // and the result of the 9000 m run. The project name expected is the file name without
            // its extension.
            Assert.Equal(6000, Ui.Get<double>(w, "Z"));
            Assert.Equal("project", Ui.Text(w, "textBox_Project_Name"));
            Assert.Equal(saved, Ui.Get<double[,]>(w, "OutXYIntensity"));
        });
    }

    /// <summary>
    /// A project whose target window is 1.3 times its source window (51 and 66 radial samples at
    /// Low): FFT-BPM with turbulence ends on the target grid. A target window ten times the source
    /// window is more than 401 samples even at Low, and choosing Low keeps it.
    /// </summary>
    [Fact]
    public void ProjectWithATargetWindowOtherThanTheSourceWindowRuns()
    {
        string project = Ui.TempFile("scaled.txt");
        Ui.Run(w =>
        {
            // Answers in call order: the save path, the first open, Cn2 of 1E-15 for the setup
            // (turbulence, so FFT-BPM changes grids plate by plate), the second open, then Low in
            // the resolution dialog.
            using (var a = new Answers(Ui.File(project), Ui.File(project), Ui.Done<Propagate>(d => d.textBox_Cn2.Text = "1E-15"),
                                       Ui.File(project), Ui.Done<Resolution>(d => d.radioButton_Low.Checked = true)))
            {
                Ui.Call(w, "saveFileToolStripMenuItem_Click");
                // A target window 1.3 times the source window puts the source at 0.39 / 1.3 = 0.3
                // over 50 intervals, a spacing of 0.006. At that spacing 0.39 is 65 intervals,
                // hence 66 samples.
                TargetWindow(project, "0.39", "66");
                Ui.Call(w, "openToolStripMenuItem_Click");
                Ui.Get<RadioButton>(w, "radioButton_FFT_BPM").Checked = true;
                Ui.Call(w, "step3ToolStripMenuItem_Click");
                Ui.Propagate(w);
                // 131 = 2 * 66 - 1, so the output field spans the whole target diameter and not
                // the source's 101 samples.
                Assert.Equal(131, Ui.Get<Meta.Numerics.Complex[,]>(w, "OutputField").GetLength(0));
                // Ten times the window: 3 / 0.006 = 500 intervals. The length 51 written here is
                // not what is expected back below.
                TargetWindow(project, "3", "51");
                Ui.Call(w, "openToolStripMenuItem_Click");
                Ui.Call(w, "resolutionToolStripMenuItem_Click");
                // Opening the edited file leaves the project unsaved, so the resolution menu warns
                // first. This is the only message of the whole block, so neither open nor the run
                // raised one.
                Assert.StartsWith("You have not saved your current project.", a.Messages.Single());
            }
            // 501 samples survive the choice of Low: 500 intervals are more than 401 samples, and
            // the resolution choice does not cut the target grid back.
            Assert.Equal(501, Ui.Get<int>(w, "RadialVectorLenAtTarget"));
        });
    }

    /// <summary>
    /// Sets the saved project's target window and length, and removes its saved arrays, which
    /// were sized for the old grid.
    /// </summary>
    static void TargetWindow(string project, string radius, string length)
    {
        // Only the two matching lines change; every other line, the source window included, is
        // written back as it was read.
        File.WriteAllLines(project, File.ReadAllLines(project).Select(l =>
            l.StartsWith("Max Radius At Target:") ? "Max Radius At Target: " + radius :
            l.StartsWith("RadialVectorLenAtTarget:") ? "RadialVectorLenAtTarget: " + length : l).ToArray());
        // Files beside the project whose names start with "scaled." hold its saved arrays. Every
        // one except the text file itself is deleted, so the open cannot load arrays sized for the
        // old grid.
        foreach (string f in Directory.GetFiles(Path.GetDirectoryName(project), "scaled.*"))
            if (f != project) File.Delete(f);
    }

    [Fact]
    public void ExportedOutputFieldImportsAsTheSource()
    {
        string field = Ui.TempFile("field.txt");
        Ui.Run(w =>
        {
            Meta.Numerics.Complex[,] exported;
            // The same path answers both the export and the import.
            using (new Answers(Ui.File(field), Ui.File(field)))
            {
                Ui.Propagate(w);
                exported = Ui.Get<Meta.Numerics.Complex[,]>(w, "OutputField");
                Ui.Call(w, "saveOutputAsTextFileToolStripMenuItem_Click");
                Ui.Call(w, "importInputFromTextFileToolStripMenuItem_Click");
            }
            // The import replaced the computed source with the field read from the file.
            Assert.True(Ui.Get<bool>(w, "UsingImportedField"));
            Meta.Numerics.Complex[,] source = Ui.Get<Meta.Numerics.Complex[,]>(w, "InputField");
            // Three rows along the middle column are compared to six places, because the field
            // passes through a text file.
            foreach (int i in new[] { 30, 50, 70 })
            {
                Assert.Equal(exported[i, 50].Re, source[i, 50].Re, 6);
                Assert.Equal(exported[i, 50].Im, source[i, 50].Im, 6);
            }
        });
    }

    [Fact]
    public void SaveImagesWritesTheThreeImages()
    {
        string images = Ui.TempFile("images");
        Ui.Run(w =>
        {
            // The one chosen path serves as a stem, and the three images are written with
            // _Index.bmp, _Input.bmp and _Output.bmp appended to it.
            using (new Answers(Ui.File(images))) Ui.Call(w, "Save_Images_ToolStripMenuItem_Click");
            foreach (string part in new[] { "_Index.bmp", "_Input.bmp", "_Output.bmp" })
                Assert.True(File.Exists(images + part));
        });
    }

    /// <summary>
    /// Each of the three images, double-clicked, is saved as itself.
    /// </summary>
    [Theory]
    [InlineData("imageBox1")]
    [InlineData("imageBox2")]
    [InlineData("imageBox3")]
    public void DoubleClickingAnImageSavesThatImage(string box)
    {
        string path = Ui.TempFile(box + ".png");
        Ui.Run(w =>
        {
            using (new Answers(Ui.File(path)))
            {
                Ui.Propagate(w);
                Ui.Call(w, box + "_DoubleClick_1");
            }
            // The image shown in the box and the saved file must match at five points along row
            // 100.
            Bitmap shown = (Bitmap)Ui.Get<PictureBox>(w, box).Image;
            using (var file = new Bitmap(path))
                foreach (int x in new[] { 0, 50, 100, 150, 200 })
                    Assert.Equal(shown.GetPixel(x, 100).ToArgb(), file.GetPixel(x, 100).ToArgb());
        });
    }

    [Fact]
    public void ExitAsksFirst()
    {
        Ui.Run(w =>
        {
            // No answers the confirmation, so the window must stay open.
            using (var a = new Answers { MessageResult = DialogResult.No })
            {
                Ui.Call(w, "exitToolStripMenuItem1_Click");
                Assert.Contains("Are you sure you want to quit?", a.Messages.Single());
            }
            Assert.True(w.Visible);
        });
    }

    [Fact]
    public void AboutAndHelpShowTheirMessages()
    {
        Ui.Run(w =>
        {
            using (var a = new Answers())
            {
                // About and Help each show one message; the second, from Help, mentions the
                // manual.
                Ui.Call(w, "AboutToolStripMenuItem1_Click");
                Ui.Call(w, "helpToolStripMenuItem2_Click");
                Assert.Equal(2, a.Messages.Count);
                Assert.Contains("manual", a.Messages[1]);
            }
        });
    }

    /// <summary>
    /// Purchase License opens the code dialog; a typed code and an empty one are both refused,
    /// no licence file is written and the licensed items stay disabled.
    /// </summary>
    [Theory]
    [InlineData("0123456789ABCDEF2")]
    [InlineData("")]
    public void PurchaseLicenseRefusesTheCode(string code)
    {
        Ui.Run(w =>
        {
            // The dialog gets the theory's code, either 17 typed characters or an empty string.
            using (var a = new Answers(Ui.Done<Registration_Code>(d => d.textBox_code.Text = code)))
            {
                Ui.Call(w, "purchaseLicenseToolStripMenuItem_Click");
                Assert.StartsWith("The code was incorrect", a.Messages.Single());
            }
            // AHEFSPROP.TXT is looked for in the working directory; its absence means no licence
            // was stored.
            Assert.False(File.Exists("AHEFSPROP.TXT"));
            Assert.False(Ui.Get<bool>(w, "Registered"));
            // The licensed items stay locked: parametric studies stays disabled and Purchase
            // License is still offered.
            Assert.False(Ui.Get<ToolStripMenuItem>(w, "parametricStudiesToolStripMenuItem1").Enabled);
            Assert.True(Ui.Get<ToolStripMenuItem>(w, "purchaseLicenseToolStripMenuItem").Available);
        });
    }
}

/// <summary>
/// What the jobs refuse: text that is not a number, a pitch too small for its beamlets, and
/// files of the wrong kind.
/// </summary>
[Collection("ui")]
public class RefusalTests
{
    [Fact]
    public void TextThatIsNotANumberIsRefusedWithAMessage()
    {
        Ui.Run(w =>
        {
            // 1O00 has a letter O in place of a zero, so the text cannot be read as a number.
            using (var a = new Answers(Ui.Done<Initial_Values>(d => d.textBox_Power.Text = "1O00")))
            {
                Ui.Call(w, "step1ToolStripMenuItem_Click");
                Assert.Contains("format", a.Messages.Single());
            }
            // Power keeps its starting value of 1000 after the refusal.
            Assert.Equal(1000, Ui.Get<double>(w, "Power"));
        });
    }

    [Fact]
    public void APitchTooSmallForTheBeamletsIsRaisedWithANotice()
    {
        Ui.Run(w =>
        {
            using (var a = new Answers(Ui.Done<ThreeElementArray>(d => d.textBox_Pitch.Text = "0.05")))
            {
                Ui.Call(w, "threeElementToolStripMenuItem_Click");
                Assert.Equal("Pitch was too small so I adjusted it.", a.Messages.Single());
            }
            // The pitch of 0.05 is replaced by twice 0.0696, compared to 12 places.
            Assert.Equal(2 * 0.0696, Ui.Get<double>(w, "Pitch"), 12);
        });
    }

    [Fact]
    public void FilesOfTheWrongKindAreRefused()
    {
        string notAField = Ui.TempFile("notafield.txt"), notAProject = Ui.TempFile("notaproject.txt");
        File.WriteAllText(notAField, "Title: something else\n");
        File.WriteAllText(notAProject, "Output Field File\n");
        Ui.Run(w =>
        {
            // Each file is offered to the menu of the kind it is not: notafield.txt to the field
            // import and notaproject.txt to the project open.
            using (var a = new Answers(Ui.File(notAField), Ui.File(notAProject)))
            {
                Ui.Call(w, "importInputFromTextFileToolStripMenuItem_Click");
                Ui.Call(w, "openToolStripMenuItem_Click");
                Assert.Contains("This is not an external field file.", a.Messages);
                // The open's refusal comes last; it is a different text from the import's, though
                // it also begins with "This is not an".
                Assert.StartsWith("This is not an", a.Messages.Last());
                Assert.NotEqual("This is not an external field file.", a.Messages.Last());
            }
            // The refused import leaves the computed source in use.
            Assert.False(Ui.Get<bool>(w, "UsingImportedField"));
        });
    }
}
