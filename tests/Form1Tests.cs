/*
 * Tests that drive the program's main form through its shared default instance. Each test class
 * derives from ShownForm, whose constructor shows that form and pumps its messages. Its Dispose
 * sets the instance to null, so the next test's access creates a fresh form. Tests find controls
 * by walking the control tree, read the picture back by drawing it into a bitmap, and count
 * repaints by hooking Paint while messages are pumped. Parallel runs are turned off because every
 * test uses the same default form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using colormap.My;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace colormap.Tests;

/// <summary>The program's main form, shown, with its controls found as a user sees them.</summary>
public abstract class ShownForm : IDisposable
{
    protected readonly Form form = MyProject.Forms.Form1;

    protected ShownForm()
    {
        form.Show();
        // Lets the form handle its pending show and paint messages before a test reads it.
        Application.DoEvents();
    }

    public void Dispose()
    {
        MyProject.Forms.Form1 = null;
    }

    /// <summary>
    /// Walks depth-first, putting each control before its descendants, so controls nested inside
    /// tab pages are found too.
    /// </summary>
    protected static Control[] All(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => All(c).Prepend(c)).ToArray();

    protected Button ButtonLabelled(string text) => All(form).OfType<Button>().Single(b => b.Text == text);

    /// <summary>
    /// TabPage derives from Panel, so tab pages are excluded to leave the single scrolling panel.
    /// </summary>
    protected Panel ScrollPanel => All(form).OfType<Panel>().Single(p => p is not TabPage);

    protected PictureBox Picture => ScrollPanel.Controls.OfType<PictureBox>().Single();

    protected Bitmap Painted()
    {
        var bitmap = new Bitmap(Picture.Width, Picture.Height);
        // Renders the picture off-screen, so its pixels can be read even if the window is covered.
        Picture.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
        return bitmap;
    }

    /// <summary>Counts the picture's paints while the action runs and the form handles its messages.</summary>
    protected int PaintsDuring(Action action)
    {
        int paints = 0;
        PaintEventHandler count = (s, e) => paints++;
        Picture.Paint += count;
        action();
        // Ten rounds of message handling with 10 ms pauses, about 100 ms in all, give
        // invalidations time to turn into paint messages.
        for (int i = 0; i < 10; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Picture.Paint -= count;
        return paints;
    }

    /// <summary>
    /// Treats a colour as black when each channel is below 64.
    /// </summary>
    protected static bool IsBlack(Color c) => c.R < 64 && c.G < 64 && c.B < 64;
}

public class JobsTests : ShownForm
{
    [Fact]
    public void Start_opens_the_main_form_with_both_tabs_and_the_three_buttons()
    {
        string[] seen = null;
        EventHandler look = (s, e) =>
        {
            var main = MyProject.Forms.Form1;
            // Idle fires many times; this guard captures the controls once, and only after the
            // form is visible.
            if (seen is not null || !main.Visible) return;
            seen = All(main).OfType<TabPage>().Select(t => t.Text)
                .Concat(All(main).OfType<Button>().Select(b => b.Text)).ToArray();
            // Closing the main form ends the message loop, so Main returns and Join succeeds.
            main.Close();
        };
        var start = new Thread(() =>
        {
            Application.Idle += look;
            try { MyApplication.Main(new string[0]); }
            finally { Application.Idle -= look; }
        });
        // A background thread cannot keep the test process alive if the form never closes.
        start.IsBackground = true;
        // Windows Forms needs a single-threaded apartment, which must be set before the thread
        // starts.
        start.SetApartmentState(ApartmentState.STA);
        start.Start();
        Assert.True(start.Join(30000));
        Assert.Equal(new[] { "Tab 1", "Tab 2", "Regenerate color map", "-", "+" }, seen);
    }

    [Fact]
    public void The_picture_shows_the_rainbow_the_axes_and_the_dipole_dipole_points()
    {
        using var picture = Painted();
        Color topLeft = picture.GetPixel(23, 27), bottomRight = picture.GetPixel(597, 257);
        Assert.True(topLeft.B > 200 && topLeft.R < 50, topLeft.ToString());
        Assert.True(bottomRight.R > 200 && bottomRight.B < 50, bottomRight.ToString());
        Assert.True(IsBlack(picture.GetPixel(310, 20)));   // upper axis
        Assert.True(IsBlack(picture.GetPixel(310, 160)));  // lower axis
        Assert.True(IsBlack(picture.GetPixel(50, 41)));    // first point, m = n = 1
        Assert.False(IsBlack(picture.GetPixel(40, 41)));
    }

    [Fact]
    public void Regenerate_repaints_the_picture()
    {
        Assert.True(PaintsDuring(ButtonLabelled("Regenerate color map").PerformClick) > 0);
    }

    [Fact]
    public void Plus_grows_the_picture_one_level_a_click_up_to_level_10()
    {
        ButtonLabelled("+").PerformClick();
        // Each level adds 62 by 28 pixels to the level-1 size of 620 by 280, giving 682 by 308 at
        // level 2.
        Assert.Equal(new Size(682, 308), Picture.Size);
        for (int i = 0; i < 12; i++) ButtonLabelled("+").PerformClick();
        // After thirteen clicks the level stops at 10: 620 + 9 × 62 = 1178 and 280 + 9 × 28 = 532.
        Assert.Equal(new Size(1178, 532), Picture.Size);
    }

    [Fact]
    public void Minus_shrinks_the_picture_back_down_to_level_1()
    {
        ButtonLabelled("+").PerformClick();
        ButtonLabelled("+").PerformClick();
        ButtonLabelled("-").PerformClick();
        Assert.Equal(new Size(682, 308), Picture.Size);
        ButtonLabelled("-").PerformClick();
        ButtonLabelled("-").PerformClick();
        // Two clicks down from level 2 would reach level 0, but the size stays at level 1.
        Assert.Equal(new Size(620, 280), Picture.Size);
    }

    [Fact]
    public void Scrolling_the_panel_repaints_the_picture()
    {
        var panel = ScrollPanel;
        Assert.True(panel.HorizontalScroll.Visible);
        // The scroll bar raises Scroll through the panel's OnScroll when the user drags it.
        MethodInfo onScroll = typeof(ScrollableControl).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.True(PaintsDuring(() => onScroll.Invoke(panel, new object[] { new ScrollEventArgs(ScrollEventType.SmallIncrement, 0, 5, ScrollOrientation.HorizontalScroll) })) > 0);
    }
}

public class RulesTests : ShownForm
{
    [Fact]
    public void Each_of_the_four_rainbow_bands_shows_in_the_picture()
    {
        using var picture = Painted();
        Assert.Equal(Color.FromArgb(255, 107, 0).ToArgb(), picture.GetPixel(567, 247).ToArgb()); // red to yellow
        Assert.Equal(Color.FromArgb(87, 255, 0).ToArgb(), picture.GetPixel(407, 127).ToArgb());  // yellow to green
        Assert.Equal(Color.FromArgb(0, 255, 154).ToArgb(), picture.GetPixel(202, 117).ToArgb()); // green to cyan
        Assert.Equal(Color.FromArgb(0, 52, 255).ToArgb(), picture.GetPixel(23, 27).ToArgb());    // cyan to blue
    }

    [Fact]
    public void The_electrode_spacing_follows_the_zoom()
    {
        ButtonLabelled("+").PerformClick();
        using var picture = Painted();
        // At level 2 the electrodes stand 22 px apart: a tick at 20 + 5 × 22, none at 20 + 6 × 20.
        Assert.True(IsBlack(picture.GetPixel(130, 18)));
        // A tick here would mean the level-1 spacing of 20 px were still in use.
        Assert.False(IsBlack(picture.GetPixel(140, 18)));
    }
}
