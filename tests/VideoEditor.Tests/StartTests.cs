/*
 * Checks a freshly started main window: its unregistered title, flag and register button, the
 * loading dialog hidden, the minimum size, the library shown, and a fade-in that reaches full
 * opacity.
 */
using System.Windows.Forms;
using daltavik.client.VideoEditor;
using PublicUntility;
using Xunit;

[Collection("MainWindow")]
public class StartTests
{
    [Fact]
    public void MainWindowOpensUnregisteredWithTheVideoLibraryOnTop()
    {
        MainForm form = TestApp.Start();
        try
        {
            Assert.EndsWith(" - Unregistered", form.Get<Label>("lblTitle").Text);
            Assert.NotEqual(0, ParamLists.IsRegist);
            Assert.True(form.Get<Control>("Regist_IB").Visible);
            Assert.False(Forms.loading.Visible);
            Assert.Equal(form.MinimumSize, form.Size);
            Assert.True(form.Get<Control>("Media_PG").Visible);
            // Waits up to 50 × 20 ms, pumping messages so the fade-in timer can run.
            for (int i = 0; i < 50 && form.Opacity < 1; i++) { System.Threading.Thread.Sleep(20); Application.DoEvents(); }
            Assert.Equal(1.0, form.Opacity);
        }
        finally { form.Close(); }
    }
}
