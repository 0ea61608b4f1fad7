/*
 * Drives the main window and its dialogs. The tests cover opening a generated bracket and waiting
 * for its result, the free-version result size, the yes/no message box layout, Save As in several
 * formats, the About version label, and the licence checks and registration wizard. Field reads
 * instance fields by name, and OpenBracket is shared with the smoothing and tone-mapping tests.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using com.imaging.appbase.manager;
using com.rensaro;
using com.rensaro.image.util;
using com.imaging.appbase.model.registor;
using com.rensaro.helper.manager;

public class MainWindowTests
{
    internal static T Field<T>(object owner, string name)
    {
        // Looks only on the runtime type, so private fields declared on a base class are not
        // found. A missing name leaves GetField returning null, and GetValue then throws.
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    /// <summary>
    /// A shown main window with the tone-mapped result of a generated bracket.
    /// </summary>
    internal static MainWindow OpenBracket(int w, int h)
    {
        MainWindow main = new MainWindow();
        main.Show();
        // The result from before opening is kept, so the wait can tell a new result from the old
        // one.
        Bitmap before = main.Result;
        main.Open(TestImages.Bracket(TestImages.NewFolder(), "scene", w, h, ImageFormat.Jpeg, ".jpg"));
        // Done once a new Result is in place and pictureBox1 is hidden.
        TestImages.WaitFor(() => main.Result != before && !main.pictureBox1.Visible);
        return main;
    }

    [Fact]
    public void OpenShowsTheFreeVersionResult()
    {
        // IsFreeVersion is static, so it stays set for the tests that run after this one.
        MainWindow.IsFreeVersion = true;
        using (MainWindow main = OpenBracket(1600, 1200))
        {
            Assert.Same(main.Result, main.canvas1.Image);
            // 1600 by 1200 comes out as 800 by 600, half each way.
            Assert.Equal(new Size(800, 600), main.Result.Size);
            Assert.True(main.isNewImage);
            Rectangle dark = new Rectangle(20, 20, 200, 200), bright = new Rectangle(600, 20, 180, 200);
            // The scene's left side is darker; its mean must be more than 100 below the right
            // side's.
            Assert.True(TestImages.Mean(main.Result, dark, 1) + 100 < TestImages.Mean(main.Result, bright, 1));
        }
    }

    [Fact]
    public void YesNoDialogShowsNoBesideTheOtherButtons()
    {
        // true asks for the yes/no form, the one with a NO button.
        using (ShowInformationDialog dialog = HDRMessageBox.GetInformation("Go on?", true))
        {
            dialog.Show();
            Button no = dialog.Controls.OfType<Button>().Single(b => b.Text == "NO");
            Assert.True(no.Visible);
            Assert.Equal(DialogResult.No, no.DialogResult);
            // NO must not overlap OkButton or CancelButton, and the name of an overlapping button
            // is the assert's message.
            foreach (string other in new[] { "OkButton", "CancelButton" })
                Assert.False(no.Bounds.IntersectsWith(Field<Control>(dialog, other).Bounds), other);
        }
    }

    [Fact]
    public void SaveAsWritesFilesThatLoadBack()
    {
        using (MainWindow main = OpenBracket(160, 120))
        {
            string dir = TestImages.NewFolder();
            // The second argument selects the format: 0 for the JPEG, 1 for the PNG and 4 for the
            // HDR file here.
            main.SaveAs(Path.Combine(dir, "a.jpg"), 0);
            main.SaveAs(Path.Combine(dir, "a.png"), 1);
            main.SaveAs(Path.Combine(dir, "a.hdr"), 4);
            foreach (string name in new[] { "a.jpg", "a.png" })
                using (Bitmap b = new Bitmap(Path.Combine(dir, name)))
                    Assert.Equal(main.Result.Size, b.Size);
            // The HDR file loads back at the merged width of 160.
            Assert.Equal(160, GlobalManager.getInputManager().loadHdrImage(Path.Combine(dir, "a.hdr")).Width);
        }
    }

    [Fact]
    public void AboutShowsTheConfiguredVersion()
    {
        using (MainWindow main = new MainWindow())
        using (About about = new About(main))
        {
            about.Show();
            Assert.Equal(ImageHelper.getConfigureManager().getHDRConfig().CurrentVersion, Field<Control>(about, "LabelVersion").Text);
        }
    }

    [Fact]
    public void WithoutAStoredLicenceNothingAuthorises()
    {
        // Relies on no licence being stored on the machine that runs the tests.
        Assert.False(regist.IsOrNotRegist);
        Assert.False(GlobalManager.getAuthManager().authorize("user", "0123456789abcdef012345678"));
        Assert.True(GlobalManager.getAuthManager().IsFreeVersion);
    }

    [Fact]
    public void RegistrationRefusesEmptyAndWrongLicences()
    {
        MainWindow main = new MainWindow();
        JPRegister register = new JPRegister(main);
        register.Show();
        // Checked is set by reflection on the control's own type.
        Field<Control>(register, "RadioButton_Active").GetType().GetProperty("Checked").SetValue(Field<Control>(register, "RadioButton_Active"), true);
        Field<Button>(register, "Button_Next_1").PerformClick();
        Button next = Field<Button>(register, "Button_Next_2");
        Control license = Field<Control>(register, "TextBox_License"), notes = Field<Control>(register, "TextBox_Nodes");
        // Clicked first with the licence box empty and then with a wrong key; each message lands
        // in the notes box.
        next.PerformClick();
        Assert.Equal("Please input your license.", notes.Text);
        license.Text = "ABCD-1234";
        next.PerformClick();
        Assert.Equal("The license is not correct.", notes.Text);
        // The wizard stays on its second panel after a refusal.
        Assert.True(Field<Control>(register, "Panel_Register_2").Visible);
        // Sets the static flag back to true for later tests.
        MainWindow.IsFreeVersion = true;
        // Closing the wizard ends the process, as its code says.
        register.Dispose();
        main.Dispose();
    }
}
