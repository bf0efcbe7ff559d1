/*
 * Tests three members of Fun against real files: cropping a bitmap, sizing a form from a skin XML
 * and picture, and setting control captions from a language file. The skin and language tests
 * first write their inputs under Application.StartupPath, in skins/default and Lang, so they need
 * that folder to be writable.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PublicUntility;
using Xunit;

public class FunTests
{
    [Fact]
    public void KiCutCropsAndClipsToThePicture()
    {
        var fun = new Fun();
        // The request is 300x100 at (100,50) on a 350x200 picture, but only 250 columns remain
        // past x=100, so the expected result is 250x100.
        var cut = fun.KiCut(new Bitmap(350, 200), 100, 50, 300, 100);
        Assert.Equal(new Size(250, 100), cut.Size);
        // A start x of 10 on a 10-pixel-wide picture lies outside it, and the call is expected to
        // return null.
        Assert.Null(fun.KiCut(new Bitmap(10, 10), 10, 0, 5, 5));
    }

    [Fact]
    public void SetRangFrmSkinsTheFormFromSkinsDefault()
    {
        string dir = Path.Combine(Application.StartupPath, "skins", "default");
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "SkinFrm.xml"), "<Skin><Item FrmWidth=\"300\" FrmHeight=\"200\" /></Skin>");
        new Bitmap(400, 250).Save(Path.Combine(dir, "SkinFrm.png"));
        var form = new Form { Name = "SkinFrm" };
        var fun = new Fun();
        fun.SetRangFrm(form);
        // The picture is 400x250 and the XML says 300x200; both the kept TempBmp and the form are
        // expected to take the XML size.
        Assert.Equal(new Size(300, 200), fun.TempBmp.Size);
        Assert.Equal(new Size(300, 200), form.Size);
    }

    [Fact]
    public void ChangLangSetsLabelCaptionsFromTheLanguageFile()
    {
        string dir = Path.Combine(Application.StartupPath, "Lang");
        Directory.CreateDirectory(dir);
        File.WriteAllLines(Path.Combine(dir, "xx_test.lan"), new[] { "MainFrm.lblTitle.Caption=Hello", "MainFrm.other.Caption=No" });
        var form = new Form { Name = "MainFrm" };
        var label = new Label { Name = "lblTitle", Text = "old" };
        var button = new Button { Name = "other", Text = "keep" };
        form.Controls.Add(label);
        form.Controls.Add(button);
        new Fun().ChangLang(form, "xx_test");
        Assert.Equal("Hello", label.Text);
        // The button keeps its text although a Caption line names it, so only the label is
        // expected to change.
        Assert.Equal("keep", button.Text);
    }
}
