using System.Drawing;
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
            Assert.Equal("1.00E03", Ui.Text(w, "label_Input_Power"));
        });
    }

    [Fact]
    public void InitialValuesSetTheSourcePower()
    {
        Ui.Run(w =>
        {
            using (new Answers(Ui.Done<Initial_Values>(d => d.textBox_Power.Text = "2500")))
                Ui.Call(w, "step1ToolStripMenuItem_Click");
            Assert.Equal("2.50E03", Ui.Text(w, "label_Input_Power"));
            double[,] intensity = Ui.Get<double[,]>(w, "InXYIntensity");
            Assert.Equal(2500, MM.PowerInBeam(ref intensity, Ui.Get<double>(w, "Delta")) / (2 * 377), 6);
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
            Assert.Equal(Main_Window.FlatTopCircular, Ui.Get<string>(w, "BeamletType"));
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
            Assert.Equal(-2, Ui.Get<int>(w, "BeamletRings"));
        });
    }

    [Fact]
    public void PropagationSetupChangesRangeAndCn2()
    {
        Ui.Run(w =>
        {
            using (new Answers(Ui.Done<Propagate>(d => { d.textBox_Prop_Distance.Text = "5000"; d.textBox_Cn2.Text = "1E-15"; })))
                Ui.Call(w, "step3ToolStripMenuItem_Click");
            Assert.Equal(5000, Ui.Get<double>(w, "Z"));
            Assert.Equal(1e-15, Ui.Get<double>(w, "Cn2"));
        });
    }

    [Fact]
    public void PropagateFftBpm()
    {
        Ui.Run(w =>
        {
            using (new Answers()) Ui.Propagate(w);
            Assert.NotNull(Ui.Get<PictureBox>(w, "imageBox3").Image);
            Assert.Equal("1.00E03", Ui.Text(w, "label_Output_Power"));
        });
    }
}
