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
            Assert.False(Ui.Get<bool>(w, "Registered"));
        });
    }

    [Fact]
    public void PropagateFftBpm()
    {
        Ui.Run(w =>
        {
            using (new Answers()) Ui.Propagate(w);
            Assert.NotNull(Ui.Get<PictureBox>(w, "imageBox3").Image);
            Assert.NotEqual("", Ui.Text(w, "label_Output_Power"));
        });
    }
}
