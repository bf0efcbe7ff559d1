using System.Windows.Forms;
using daltavik.client.VideoEditor;
using PublicUntility;
using Xunit;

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
        }
        finally { form.Close(); }
    }
}
