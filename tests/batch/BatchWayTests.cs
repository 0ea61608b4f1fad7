/*
 * Drives the batch window end to end through its private fields and the config it writes. Each
 * test opens the window from the main window's menu, fills in folders, formats and set size, and
 * clicks Run. It then either waits for the finishing message or checks the refusal messages, and
 * inspects the output folder. The constructor snapshots every writable HDRConfig property, draws
 * two JPEG brackets into the input folder and starts a dialog-catching timer. Dispose closes the
 * window, joins the processor's worker thread and restores the snapshot, so choices saved by one
 * test do not carry into the next. A test that triggers a Setting dialog assigns onSetting before
 * the click that shows it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using com.imaging.appbase.manager;
using com.rensaro;
using com.rensaro.appbase.model.appconfigure;
using com.rensaro.controls.slider;
using com.rensaro.helper.manager;

/// <summary>
/// The batch window opened from a main window on a folder of two bracketed sets (setA_1..3,
/// setB_1..3). Message boxes are closed by a timer that keeps their texts; Setting dialogs are
/// handed to onSetting. The settings the window writes are put back afterwards.
/// </summary>
public class BatchWayTests : IDisposable
{
    readonly HDRConfig config = ImageHelper.getConfigureManager().getHDRConfig();
    readonly Dictionary<PropertyInfo, object> saved = new Dictionary<PropertyInfo, object>();
    readonly List<string> messages = new List<string>();
    /// <summary>
    /// A WinForms timer ticks on the UI thread whenever messages are pumped, including inside a
    /// modal dialog's own loop. So a dialog shown from a PerformClick is closed by a tick and the
    /// click returns.
    /// </summary>
    readonly System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 50 };
    readonly MainWindow main = new MainWindow();
    readonly string input = TestImages.NewFolder(), output = TestImages.NewFolder();
    Action<Setting> onSetting;

    public BatchWayTests()
    {
        foreach (PropertyInfo p in typeof(HDRConfig).GetProperties().Where(p => p.CanWrite))
            saved[p] = p.GetValue(config);
        TestImages.Bracket(input, "setA", 160, 120, ImageFormat.Jpeg, ".jpg");
        TestImages.Bracket(input, "setB", 160, 120, ImageFormat.Jpeg, ".jpg");
        dialogs.Tick += (s, e) =>
        {
            // Only the first visible dialog of either kind is handled per tick; others wait for
            // later ticks.
            Form f = Application.OpenForms.OfType<Form>().FirstOrDefault(o => o.Visible && (o is ShowInformationDialog || o is Setting));
            if (f is ShowInformationDialog)
            {
                // The text is read before Close, while the dialog's controls still hold it.
                messages.Add(Field<Control>(f, "ShowInformation").Text);
                f.Close();
            }
            else if (f != null)
                onSetting((Setting)f);
        };
        dialogs.Start();
        main.Show();
    }

    public void Dispose()
    {
        if (MainWindow.mBatchForm != null)
            MainWindow.mBatchForm.Close();
        // Joining waits for a batch still running, so it cannot write config values after they are
        // restored below; null means no run was started.
        Thread run = Field<Thread>(ImageHelper.getBatchManager().getBatchProcessor(), "thread");
        if (run != null)
            run.Join();
        dialogs.Dispose();
        main.Dispose();
        foreach (KeyValuePair<PropertyInfo, object> p in saved)
            p.Key.SetValue(config, p.Value);
    }

    static T Field<T>(object owner, string name)
    {
        return MainWindowTests.Field<T>(owner, name);
    }

    static void Click(Form form, string button)
    {
        Field<Button>(form, button).PerformClick();
    }

    /// <summary>
    /// The menu click sets the static mBatchForm, so a second call returns the window already open.
    /// </summary>
    BatchWay Open()
    {
        Field<ToolStripMenuItem>(main, "batchItem").PerformClick();
        return MainWindow.mBatchForm;
    }

    /// <summary>
    /// perSet is typed into the combo box as text: the number of exposures grouped into one set.
    /// </summary>
    static void Choose(BatchWay w, string inFolder, string outFolder, bool jpg, bool hdr, string perSet)
    {
        Field<Control>(w, "txtOrgFilePath").Text = inFolder;
        Field<Control>(w, "txtSavJpg").Text = outFolder;
        Field<CheckBox>(w, "chkSaveJpg").Checked = jpg;
        Field<CheckBox>(w, "chkJpgHdr").Checked = hdr;
        Field<ComboBox>(w, "kcbbNum").Text = perSet;
    }

    static string[] Names(string folder)
    {
        return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
    }

    [Fact]
    public void TheMenuOpensOneWindowWhoseRunSavesEachSet()
    {
        BatchWay w = Open();
        Assert.True(w.Visible);
        Assert.False(main.Visible);
        Assert.Same(w, Open());
        Choose(w, input, output, true, true, "3");
        Click(w, "btnRun");
        // WaitFor pumps messages, which lets the timer catch the finishing message box.
        TestImages.WaitFor(() => messages.Count > 0);
        Assert.Equal(new[] { "The batch process has finished." }, messages);
        Assert.Equal(100, Field<ProgressBar>(w, "progressBar1").Value);
        Assert.Equal(new[] { "setA_1_2_3.hdr", "setA_1_2_3.jpg", "setB_1_2_3.hdr", "setB_1_2_3.jpg" }, Names(output));
        // Green at (5,5) lies in the dark half (x < 80, radiance 0.02) and at (125,5) in the
        // bright half (radiance 4.0), both above the band at y > 90. The tone-mapped result must
        // keep them more than 60 levels apart.
        using (Bitmap b = new Bitmap(Path.Combine(output, "setB_1_2_3.jpg")))
            Assert.True(TestImages.Mean(b, new Rectangle(5, 5, 30, 30), 1) + 60 < TestImages.Mean(b, new Rectangle(125, 5, 30, 30), 1));
        using (var hdr = GlobalManager.getInputManager().loadHdrImage(Path.Combine(output, "setA_1_2_3.hdr")))
            Assert.Equal(160, hdr.Width);
        w.Close();
        Assert.True(main.Visible);
        Assert.Null(MainWindow.mBatchForm);
    }

    [Fact]
    public void ShotsOfTwoKindsInOneNumberingAreGroupedByKind()
    {
        // A PNG bracket on the odd numbers and a JPEG bracket on the even ones.
        string mixed = TestImages.NewFolder();
        // Exposure is 0.25 × 4^(i/2): shots 1 and 2 get 0.25, 3 and 4 get 1, and 5 and 6 get 4.
        // Even i saves PNG as shot1, shot3, shot5, and odd i saves JPEG as shot2, shot4, shot6.
        for (int i = 0; i < 6; i++)
            using (Bitmap b = TestImages.Exposure(160, 120, 0.25f * (1 << (2 * (i / 2)))))
                b.Save(Path.Combine(mixed, "shot" + (i + 1) + (i % 2 == 0 ? ".png" : ".jpg")), i % 2 == 0 ? ImageFormat.Png : ImageFormat.Jpeg);
        BatchWay w = Open();
        Choose(w, mixed, output, true, false, "3");
        Click(w, "btnRun");
        TestImages.WaitFor(() => messages.Count > 0);
        Assert.Equal(new[] { "The batch process has finished." }, messages);
        // Both sets are written as .jpg, the chosen output format, and no .hdr file appears
        // because the HDR box is unchecked.
        Assert.Equal(new[] { "shot1_3_5.jpg", "shot2_4_6.jpg" }, Names(output));
    }

    [Fact]
    public void RefusedRunsShowTheirMessageAndStartNothing()
    {
        string mixed = TestImages.NewFolder();
        TestImages.Bracket(mixed, "a", 160, 120, ImageFormat.Png, ".png");
        TestImages.Bracket(mixed, "b", 160, 120, ImageFormat.Jpeg, ".jpg");
        // Each kind is left with two shots, which cannot fill a set of three.
        File.Delete(Path.Combine(mixed, "a_3.png"));
        File.Delete(Path.Combine(mixed, "b_3.jpg"));
        BatchWay w = Open();
        // The three runs are refused in turn: same input and output folder, no output format
        // checked, and shots that cannot be grouped.
        Choose(w, input, input, true, false, "3");
        Click(w, "btnRun");
        Choose(w, input, output, false, false, "3");
        Click(w, "btnRun");
        Choose(w, mixed, output, true, false, "3");
        Click(w, "btnRun");
        Assert.Equal(new[] { "The input and output folders should be different.", "Please select the picture format.", "These pictures can't be grouped into sets." }, messages);
        Assert.False(Field<Button>(w, "btnStop").Enabled);
        Assert.True(Field<Control>(w, "kcbbNum").Enabled);
        // This gives any worker that did start time to write, so an empty output folder is
        // meaningful.
        Thread.Sleep(300);
        Assert.Empty(Names(output));
        Assert.Equal(6, Names(input).Length);
    }

    [Fact]
    public void StopDuringARunEnablesTheControlsAgain()
    {
        BatchWay w = Open();
        // With one shot per set, a full run would write six files; fewer than six shows the stop
        // cut it short.
        Choose(w, input, output, true, false, "1");
        Click(w, "btnRun");
        Assert.False(Field<Control>(w, "btnOpenOrg").Enabled);
        Click(w, "btnStop");
        foreach (string c in new[] { "btnRun", "btnOpenOrg", "btnOpenSave", "kcbbNum", "rbLTB", "rbNoAlign", "chkSaveJpg" })
            Assert.True(Field<Control>(w, c).Enabled, c);
        Assert.False(Field<Button>(w, "btnStop").Enabled);
        // After the worker ends, DoEvents lets any UI updates it posted be handled before progress
        // and messages are checked.
        Field<Thread>(ImageHelper.getBatchManager().getBatchProcessor(), "thread").Join();
        Application.DoEvents();
        Assert.True(Names(output).Length < 6);
        Assert.Equal(0, Field<ProgressBar>(w, "progressBar1").Value);
        Assert.Empty(messages);
    }

    [Fact]
    public void ClosingSavesTheChoicesAndTheWindowOpensWithThem()
    {
        BatchWay w = Open();
        Field<RadioButton>(w, "rbLTB").Checked = true;
        int strength = BatchWay.BatchParams1.param.Intensity;
        onSetting = s =>
        {
            Field<MSlider>(s, "sliderStrength").Value = strength + 10;
            Click(s, "btnCancel");
        };
        Click(w, "btnSetLTB");
        // Cancel leaves the intensity as it was, even though the slider was moved by 10.
        Assert.Equal(strength, BatchWay.BatchParams1.param.Intensity);
        Field<RadioButton>(w, "rbNoAlign").Checked = true;
        Field<RadioButton>(w, "rbGuess").Checked = true;
        Field<RadioButton>(w, "rbLTE").Checked = true;
        onSetting = s =>
        {
            Field<MSlider>(s, "sliderStrength").Value = 70;
            Field<MSlider>(s, "sliderLight").Value = 30;
            Field<MSlider>(s, "sliderR").Value = 40;
            Click(s, "btnOK");
        };
        Click(w, "btnSetLTE");
        Assert.Equal(70, BatchWay.BatchParams.param.Intensity);
        w.Close();
        // Slider R at 40 is kept as "-10", so the stored offset sits 50 below the slider value.
        Assert.Equal(new[] { "NoAlignment", "Guess", "LTE", "70", "30", "-10" }, new[] { config.BatchAlignmentWay, config.BatchWayExposureWay,
            config.BatchToneMappingMethod, config.BatchToneMappingStrength, config.BatchToneMappingFillLight, config.BatchToneMappingR });
        BatchWay.BatchParams2.param.Intensity = BatchWay.BatchParams2.param.Light = BatchWay.BatchParams2.param.Roffset = 0;
        w = Open();
        // The reopened window restores its radio choices from the saved config.
        foreach (string c in new[] { "rbNoAlign", "rbGuess", "rbLTE" })
            Assert.True(Field<RadioButton>(w, c).Checked, c);
        // The values read back into BatchParams come from the saved config: 70, 30 and -10.
        Assert.Equal(new[] { 70, 30, -10 }, new[] { BatchWay.BatchParams.param.Intensity, BatchWay.BatchParams.param.Light, BatchWay.BatchParams.param.Roffset });
    }
}
