/*
 * Drives the tone-mapping window opened from the main window's menu. Each test opens a bracket and
 * then TonemapWindow2 with a fresh parameter history. It changes a slider, radio button or text
 * box, waits until kryptonButton8 is enabled again, and then checks the preview in canvas1, the
 * histogram, the current Params and the current image's tone-map parameters. Answering closes the
 * modal boxes an action raises and collects their texts, and Dispose closes any window left open
 * after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using com.imaging.appbase.manager;
using com.imaging.appbase.model.param;
using com.imaging.appbase.util;
using com.rensaro;
using com.rensaro.appbase.model.appconfigure;
using com.rensaro.controls.canvas;
using com.rensaro.controls.histogram;
using com.rensaro.controls.slider;
using com.rensaro.helper.manager;
using com.rensaro.helper.model.param;

public class TonemapWindowTests : IDisposable
{
    static readonly Rectangle Dark = new Rectangle(10, 10, 100, 60);
    static readonly Rectangle Grey = new Rectangle(135, 100, 50, 40);

    /// <summary>
    /// A failed test may leave its window open; it would take the next test's runs.
    /// </summary>
    public void Dispose()
    {
        // ToList takes a copy first, since closing a form removes it from OpenForms.
        foreach (TonemapWindow2 window in Application.OpenForms.OfType<TonemapWindow2>().ToList())
        {
            // An ObjectDisposedException from Close is ignored, so the window is still disposed
            // and the loop goes on.
            try
            {
                window.Close();
            }
            catch (ObjectDisposedException)
            {
            }
            window.Dispose();
        }
    }

    static T Field<T>(object owner, string name)
    {
        return MainWindowTests.Field<T>(owner, name);
    }

    static Params Current()
    {
        return ImageHelper.getParamManager().Current();
    }

    /// <summary>
    /// The tone-mapping window opened from the main window's menu, with a fresh parameter
    /// history, once its first preview is shown.
    /// </summary>
    static TonemapWindow2 Open(MainWindow main)
    {
        // Setting ImageHelper's static paramManager field to null is what gives the window a fresh
        // history.
        typeof(ImageHelper).GetField("paramManager", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        Field<ToolStripMenuItem>(main, "toneMappingItem").PerformClick();
        // Single fails the test if an earlier window is still open.
        TonemapWindow2 window = Application.OpenForms.OfType<TonemapWindow2>().Single();
        // The main window is hidden while the tone-mapping window is open.
        Assert.False(main.Visible);
        // The first preview is in once canvas1 holds an image; only then is kryptonButton8 waited
        // for.
        TestImages.WaitFor(() => Shown(window) != null);
        WaitIdle(window);
        return window;
    }

    static void WaitIdle(TonemapWindow2 window)
    {
        // kryptonButton8 is disabled during a run, so its being enabled marks the window as idle.
        TestImages.WaitFor(() => Field<Control>(window, "kryptonButton8").Enabled);
    }

    static Bitmap Shown(TonemapWindow2 window)
    {
        return (Bitmap)Field<Canvas>(window, "canvas1").Image;
    }

    static void Click(TonemapWindow2 window, string button)
    {
        Field<Button>(window, button).PerformClick();
    }

    /// <summary>
    /// Moves a slider and releases it, as a drag does.
    /// </summary>
    static void Release(TonemapWindow2 window, string slider, int value)
    {
        MSlider s = Field<MSlider>(window, slider);
        s.Value = value;
        // Calls the slider's own MouseUp handler, with the slider as sender, after the value has
        // been set in code.
        typeof(MSlider).GetMethod("MSlider_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s, new object[] { s, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
    }

    /// <summary>
    /// Runs action, closing the modal boxes it opens; returns their texts.
    /// </summary>
    static List<string> Answering(Action action)
    {
        List<string> texts = new List<string>();
        using (Timer timer = new Timer())
        {
            // Every 50 ms a tick closes each modal form. A modal box runs its own message loop, so
            // the ticks still fire and action returns once a tick has closed the box.
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // For ShowInformationDialog the text is read from its ShowInformation control;
                    // for other forms it is the caption.
                    texts.Add(f is ShowInformationDialog ? Field<Control>(f, "ShowInformation").Text : f.Text);
                    f.Close();
                }
            };
            timer.Start();
            action();
        }
        return texts;
    }

    static int[] Pixels(Bitmap b)
    {
        // Flattens the pixels row by row into ARGB ints so two bitmaps compare as arrays; for
        // example, pixel (3, 1) of a 10-wide image is at index 13.
        return Enumerable.Range(0, b.Width * b.Height).Select(i => b.GetPixel(i % b.Width, i / b.Width).ToArgb()).ToArray();
    }

    [Fact]
    public void StrengthSliderRerunsThePreview()
    {
        using (MainWindow main = MainWindowTests.OpenBracket(320, 240))
        {
            TonemapWindow2 window = Open(main);
            // The grey patch and the histogram from before the change are the baseline.
            double grey = TestImages.Mean(Shown(window), Grey, 1);
            int[] histogram = Pixels(Field<HistogramGraph>(window, "histogramGraph2").Image);
            // Strength 0 starts a new run, seen as kryptonButton8 being disabled right after the
            // release.
            Release(window, "mSlider1", 0);
            Assert.False(Field<Control>(window, "kryptonButton8").Enabled);
            WaitIdle(window);
            // The new current Params carry the intensity.
            Assert.Equal(0, Current().Intensity);
            Assert.NotEqual(grey, TestImages.Mean(Shown(window), Grey, 1));
            Assert.NotEqual(histogram, Pixels(Field<HistogramGraph>(window, "histogramGraph2").Image));
            window.Close();
        }
    }

    [Fact]
    public void AnotherMethodRerunsWithThatMethod()
    {
        using (MainWindow main = MainWindowTests.OpenBracket(320, 240))
        {
            TonemapWindow2 window = Open(main);
            // kryptonRadioButton2 selects PHOTOGRAPHIC, which also shows mSlider4.
            Field<RadioButton>(window, "kryptonRadioButton2").PerformClick();
            Assert.False(Field<Control>(window, "kryptonButton8").Enabled);
            WaitIdle(window);
            Assert.Equal(TonemapParam.Methods.PHOTOGRAPHIC, Current().Method);
            // The method must reach the current image's preview parameters, not only the window's
            // history.
            Assert.Equal(TonemapParam.Methods.PHOTOGRAPHIC, GlobalManager.getIXImageManager().getCurrentXImage().XPreview.XBitmap.TonemapParameter.TmoMethod);
            Assert.True(Field<Control>(window, "mSlider4").Visible);
            window.Close();
        }
    }

    [Fact]
    public void BackBringsTheEarlierParametersBack()
    {
        using (MainWindow main = MainWindowTests.OpenBracket(320, 240))
        {
            TonemapWindow2 window = Open(main);
            // The Params from before any change, compared by reference after going back.
            Params first = Current();
            double grey = TestImages.Mean(Shown(window), Grey, 1);
            // Setting mSlider2 to 90 adds a second entry to the history.
            Release(window, "mSlider2", 90);
            WaitIdle(window);
            Assert.NotEqual(grey, TestImages.Mean(Shown(window), Grey, 1));
            // kryptonButton1 goes back one step: the same Params object becomes current again,
            // mSlider2 returns to its Lum and the preview to the earlier grey.
            Click(window, "kryptonButton1");
            WaitIdle(window);
            Assert.Same(first, Current());
            Assert.Equal(first.Lum, Field<MSlider>(window, "mSlider2").Value);
            Assert.Equal(grey, TestImages.Mean(Shown(window), Grey, 1));
            Assert.True(Field<Control>(window, "kryptonButton2").Enabled);
            window.Close();
        }
    }

    [Fact]
    public void RotationSwapsWidthAndHeight()
    {
        using (MainWindow main = MainWindowTests.OpenBracket(320, 240))
        {
            TonemapWindow2 window = Open(main);
            // kryptonButton3 rotates by 90 degrees with no run to wait for; 320 by 240 becomes 240
            // by 320, and the main window records the angle.
            Click(window, "kryptonButton3");
            Assert.Equal(new Size(240, 320), Shown(window).Size);
            Assert.Equal(ImageUtil.ImageRotateAngle.Rotate90, main.Angle);
            window.Close();
        }
    }

    [Fact]
    public void BlackPointTurnsTheDarkestPixelsBlack()
    {
        using (MainWindow main = MainWindowTests.OpenBracket(320, 240))
        {
            TonemapWindow2 window = Open(main);
            Assert.True(TestImages.Mean(Shown(window), Dark, 1) > 0);
            // Black point 100 is applied without a new run, so kryptonButton8 stays enabled and
            // the preview is checked at once.
            Release(window, "mSlider8", 100);
            Assert.True(Field<Control>(window, "kryptonButton8").Enabled);
            // Dark goes fully to 0, while Grey stays above it.
            Assert.Equal(0, TestImages.Mean(Shown(window), Dark, 1));
            Assert.True(TestImages.Mean(Shown(window), Grey, 1) > 0);
            Assert.Equal(100, Current().BlackPoint);
            window.Close();
        }
    }

    [Fact]
    public void SavedPresetIsListedAfterReopeningAndLoads()
    {
        // A unique name keeps the preset from matching one saved earlier.
        string name = "preset " + Guid.NewGuid().ToString("N");
        using (MainWindow main = MainWindowTests.OpenBracket(320, 240))
        {
            TonemapWindow2 window = Open(main);
            Release(window, "mSlider1", 30);
            WaitIdle(window);
            Field<ComboBox>(window, "SaveParamsComBox").Text = name;
            // SaveParams stores the current parameters under the combo box text.
            Click(window, "SaveParams");
            // kryptonButton6 closes the window and shows the main window again.
            Click(window, "kryptonButton6");
            Assert.True(main.Visible);
            // A new ConfigureManager reads the ini beside the assembly, so the preset must have
            // been written to that file.
            string file = Path.Combine(Path.GetDirectoryName(typeof(ImageHelper).Assembly.Location), "HDRConfig.ini");
            Assert.Contains(name, new ConfigureManager(file).getTmoPreferedParamConfig().GetPreferedParamNames());
            window = Open(main);
            ComboBox presets = Field<ComboBox>(window, "SaveParamsComBox");
            Assert.Contains(name, presets.Items.Cast<string>());
            // Reopening starts with strength 50, not the saved 30.
            Assert.Equal(50, Field<MSlider>(window, "mSlider1").Value);
            // Selecting the preset loads it and starts a run.
            presets.SelectedItem = name;
            WaitIdle(window);
            Assert.Equal(30, Field<MSlider>(window, "mSlider1").Value);
            // A slider value of 30 is stored as intensity 0.3 in the image's parameters.
            Assert.Equal(0.3f, GlobalManager.getIXImageManager().getCurrentXImage().XPreview.XBitmap.TonemapParameter.Intensity);
            window.Close();
        }
        // Removes the preset from the shared config file.
        ImageHelper.getConfigureManager().getTmoPreferedParamConfig().DeletePreferedParam(name);
    }

    [Fact]
    public void RemoveAndRemoveAllEmptyTheList()
    {
        using (MainWindow main = MainWindowTests.OpenBracket(320, 240))
        {
            TonemapWindow2 window = Open(main);
            ComboBox presets = Field<ComboBox>(window, "SaveParamsComBox");
            foreach (string name in new[] { "first", "second" })
            {
                presets.Text = name;
                Click(window, "SaveParams");
            }
            // The combo box text names the preset that RemoveParams removes.
            presets.Text = "first";
            WaitIdle(window);
            // Each removal shows a confirmation box, which Answering closes and records.
            List<string> said = Answering(() => Click(window, "RemoveParams"));
            Assert.DoesNotContain("first", presets.Items.Cast<string>());
            Assert.Contains("second", presets.Items.Cast<string>());
            said.AddRange(Answering(() => Click(window, "removeall")));
            Assert.Empty(presets.Items);
            // Remove all also empties the stored preset names, not only the list.
            Assert.Empty(ImageHelper.getConfigureManager().getTmoPreferedParamConfig().GetPreferedParamNames());
            Assert.Equal(new[] { "The setting has been removed.", "All settings have been removed." }, said);
            window.Close();
        }
    }

    [Fact]
    public void OkToneMapsTheFullImageIntoTheMainWindow()
    {
        using (MainWindow main = MainWindowTests.OpenBracket(320, 240))
        {
            Bitmap merged = main.Result;
            TonemapWindow2 window = Open(main);
            // MediumRadioButton gives a half-size preview: 160 by 120 from 320 by 240.
            Field<RadioButton>(window, "MediumRadioButton").PerformClick();
            WaitIdle(window);
            Assert.Equal(new Size(160, 120), Shown(window).Size);
            // The rotation and black point set here must carry into the full-size result.
            Click(window, "kryptonButton3");
            Release(window, "mSlider8", 100);
            // kryptonButton8 tone maps the full image and returns to the main window.
            Click(window, "kryptonButton8");
            Assert.True(main.Visible);
            TestImages.WaitFor(() => main.Result != merged && !main.pictureBox1.Visible);
            Assert.Same(main.Result, main.canvas1.Image);
            // Full size, rotated: 320 by 240 becomes 240 by 320.
            Assert.Equal(new Size(240, 320), main.Result.Size);
            // The dark left half is now on top.
            Assert.Equal(0, TestImages.Mean(main.Result, new Rectangle(70, 10, 150, 80), 1));
            // The bright half, now at the bottom, is above 200.
            Assert.True(TestImages.Mean(main.Result, new Rectangle(70, 230, 150, 80), 1) > 200);
        }
    }

    [Fact]
    public void InvalidParameterTextShowsTheMessageAndChangesNothing()
    {
        using (MainWindow main = MainWindowTests.OpenBracket(320, 240))
        {
            TonemapWindow2 window = Open(main);
            Params before = Current();
            Control box = Field<Control>(window, "txt2");
            // Text that is not a number, confirmed with Enter through OnKeyPress.
            box.Text = "abc";
            List<string> said = Answering(() => typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs('\r') }));
            Assert.Contains("Please input a valid number.", said);
            // No new Params entry is made, the slider keeps its value and the window stays idle.
            Assert.Same(before, Current());
            Assert.Equal(before.Lum, Field<MSlider>(window, "mSlider2").Value);
            Assert.True(Field<Control>(window, "kryptonButton8").Enabled);
            window.Close();
        }
    }
}
