/*
 * Draws a scrollable, zoomable color map in a WinForms window. The constructor builds a tab page
 * holding a scroll panel with a picture box and three buttons, then sets sizes from shared layout
 * fields. All drawing happens in the picture box's Paint handler, which fills a grid of small
 * cells with rainbow colors by their position and then overlays axis lines, ticks, a gray grid and
 * a triangle of points. The zoom buttons change zoomLevel and zoomV, rescale the picture box and
 * force a repaint; the regenerate button and panel scrolling also just repaint. The layout fields
 * must be set before setDrawArea runs and before any paint reads them.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace colormap;

public partial class Form1 : Form
{
    private void Form1_Load(object sender, EventArgs e)
    {
        // Requests the first repaint once the form has loaded; the drawing itself happens in
        // pictureBox_Paint.
        pictureBox.Invalidate();
    }

    /// <summary>
    /// Red is fixed at 255, while green and blue wrap every 256 pixels, so x = 300 and y = 10 give
    /// (255, 44, 10).
    /// </summary>
    private Color getColor(int x, int y)
    {
        // Map the x and y coordinates to RGB color values
        return Color.FromArgb(255, x % 256, y % 256);
    }


    /// <summary>
    /// Each channel comes from Random.Next(256), which excludes its upper bound, so values run 0 to
    /// 255 and alpha stays opaque.
    /// </summary>
    private Color GenerateRandomColor() // Random colors
    {
        // Generate random RGB values
        int red = random.Next(256);
        int green = random.Next(256);
        int blue = random.Next(256);

        // Create and return the random color
        return Color.FromArgb(red, green, blue);
    }

    /// <summary>
    /// Scales value linearly so that red_value maps to 0 and blue_value maps to 1023, then splits
    /// that range into four 256-wide bands: red to yellow, yellow to green, green to cyan and cyan
    /// to blue. red_value may be larger than blue_value, as in pictureBox_Paint, which reverses the
    /// direction.
    /// </summary>
    private Color MapRainbowColor(float value, float red_value, float blue_value)
    {
        Color color;
        // Conversion.Int floors the scaled value; the paint call with sumV 27, red_value 620 and
        // blue_value 0 gives floor(1023 * 593 / 620) = 978.
        int intval = checked((int)Conversion.Int(1023f * (value - red_value) / (blue_value - red_value)));
        if (intval < 256)
        {
            color = Color.FromArgb(255, intval, 0);
        }
        else if (intval < 512)
        {
            intval = checked(intval - 256);
            color = Color.FromArgb(checked(255 - intval), 255, 0);
        }
        else if (intval < 768)
        {
            intval = checked(intval - 512);
            color = Color.FromArgb(0, 255, intval);
        }
        else
        {
            // Continuing the example, 978 - 768 = 210 gives green 255 - 210 = 45, so the color is
            // (0, 45, 255).
            intval = checked(intval - 768);
            color = Color.FromArgb(0, checked(255 - intval), 255);
        }
        return color;
    }

    // When you scroll the ScrollPanel with a scroll bar, the pictureBox must not scroll with it.
    // Otherwise, scrolling should also run drawAxis and etc.

    // Every drawing should be done via pictureBox.
    // Panel is an item to work with scroll bar.

    Random random;
    /// <summary>
    /// Zoom step, kept between 1 and 10 by the zoom buttons; zoomV is derived from it.
    /// </summary>
    int zoomLevel;
    int pictureBoxWidth;
    int pictureBoxHeight;
    /// <summary>
    /// Total length in pixels of each tick mark, centered on its axis line.
    /// </summary>
    int tickLen;
    /// <summary>
    /// Pixel spacing between tick positions, recomputed as baseUnit * zoomV on every zoom.
    /// </summary>
    int elLen;
    Single zoomV;
    int gridWidthBase;
    int gridHeightBase;
    /// <summary>
    /// Pixel margin and unit from which most sizes and offsets are built.
    /// </summary>
    int baseUnit;
    /// <summary>
    /// Sets the scroll panel width in base units, independently of nEl.
    /// </summary>
    int nEl0;
    /// <summary>
    /// Number of tick positions along the axes; it must be set before setDrawParam because the
    /// picture box width depends on it.
    /// </summary>
    int nEl;


    /// <summary>
    /// The setter moves pictureBox_Paint from the old control to the new one, so the paint handler
    /// follows whichever PictureBox is assigned.
    /// </summary>
    private PictureBox pictureBox
    {
        get
        {
            return _pictureBox;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            PaintEventHandler value2 = pictureBox_Paint;
            var pictureBox = _pictureBox;
            if (pictureBox is not null)
            {
                pictureBox.Paint -= value2;
            }

            _pictureBox = value;
            pictureBox = _pictureBox;
            if (pictureBox is not null)
            {
                pictureBox.Paint += value2;
            }
        }
    }

    [AccessedThroughProperty("pictureBox")]
    private PictureBox _pictureBox;

    /// <summary>
    /// Unlike the other wrapped controls, this setter attaches no event handler.
    /// </summary>
    private TabControl tabControl
    {
        get
        {
            return _tabControl;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _tabControl = value;
        }
    }

    [AccessedThroughProperty("tabControl")]
    private TabControl _tabControl;

    /// <summary>
    /// Same swap pattern as pictureBox: the Click handler follows whichever Button is assigned.
    /// </summary>
    private Button RegenButton
    {
        get
        {
            return _RegenButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = RegenButton_Click;
            var RegenButton = _RegenButton;
            if (RegenButton is not null)
            {
                RegenButton.Click -= value2;
            }

            _RegenButton = value;
            RegenButton = _RegenButton;
            if (RegenButton is not null)
            {
                RegenButton.Click += value2;
            }
        }
    }

    [AccessedThroughProperty("RegenButton")]
    private Button _RegenButton;

    private Button ZoomInButton
    {
        get
        {
            return _ZoomInButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = ZoomInButton_Click;
            var ZoomInButton = _ZoomInButton;
            if (ZoomInButton is not null)
            {
                ZoomInButton.Click -= value2;
            }

            _ZoomInButton = value;
            ZoomInButton = _ZoomInButton;
            if (ZoomInButton is not null)
            {
                ZoomInButton.Click += value2;
            }
        }
    }

    [AccessedThroughProperty("ZoomInButton")]
    private Button _ZoomInButton;

    private Button ZoomOutButton
    {
        get
        {
            return _ZoomOutButton;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value2 = ZoomOutButton_Click;
            var ZoomOutButton = _ZoomOutButton;
            if (ZoomOutButton is not null)
            {
                ZoomOutButton.Click -= value2;
            }

            _ZoomOutButton = value;
            ZoomOutButton = _ZoomOutButton;
            if (ZoomOutButton is not null)
            {
                ZoomOutButton.Click += value2;
            }
        }
    }

    [AccessedThroughProperty("ZoomOutButton")]
    private Button _ZoomOutButton;

    /// <summary>
    /// The setter moves scrollPanel_Scroll to each newly assigned Panel, in the same way as the
    /// button setters.
    /// </summary>
    private Panel scrollPanel
    {
        get
        {
            return _scrollPanel;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            ScrollEventHandler value2 = scrollPanel_Scroll;
            var scrollPanel = _scrollPanel;
            if (scrollPanel is not null)
            {
                scrollPanel.Scroll -= value2;
            }

            _scrollPanel = value;
            scrollPanel = _scrollPanel;
            if (scrollPanel is not null)
            {
                scrollPanel.Scroll += value2;
            }
        }
    }

    [AccessedThroughProperty("scrollPanel")]
    private Panel _scrollPanel;

    public Form1() : base()
    {
        Load += Form1_Load;
        // Assigning through the properties attaches the Click handlers; the buttons are placed on
        // tab1 further down.
        RegenButton = new Button();
        ZoomInButton = new Button();
        ZoomOutButton = new Button();

        InitializeComponent();
        random = new Random();
        Width = 808;
        Height = 443;
        // Set here rather than in setDrawParam, and before it, because pictureBoxWidth uses it.
        nEl = 30;
        tabControl = new TabControl();
        tabControl.Dock = DockStyle.Fill;
        Controls.Add(tabControl);
        var tab1 = new TabPage("Tab 1");
        var tab2 = new TabPage("Tab 2");
        tabControl.TabPages.Add(tab1);
        tabControl.TabPages.Add(tab2);

        // Assigning through the property subscribes pictureBox_Paint.
        pictureBox = new PictureBox();
        scrollPanel = new Panel();
        scrollPanel.Controls.Add(pictureBox);
        tab1.Controls.Add(scrollPanel);
        tab1.Controls.Add(RegenButton);
        tab1.Controls.Add(ZoomOutButton);
        tab1.Controls.Add(ZoomInButton);

        // The order matters: setDrawArea reads pictureBoxWidth and pictureBoxHeight, which
        // setDrawParam computes.
        setDrawParam();
        setDrawArea(pictureBox, scrollPanel);
        setButtons();
    }

    private void setDrawParam()
    {
        nEl0 = 24;
        zoomLevel = 1;
        zoomV = 1f;
        tickLen = 5;
        baseUnit = 20;
        // At zoom 1 elLen is 20, so the picture box is 20 * 2 + 20 * 29 = 620 pixels wide and 20 *
        // 14 = 280 high.
        elLen = checked((int)Math.Round(baseUnit * zoomV));
        gridWidthBase = 5;
        // Cells are square.
        gridHeightBase = gridWidthBase;

        // Width
        pictureBoxWidth = checked(baseUnit * 2 + elLen * (nEl - 1));

        // Height
        pictureBoxHeight = checked(baseUnit * 14);

    }
    private void setDrawArea(PictureBox picBox, Panel scrPanel)
    {
        scrPanel.AutoScroll = true; // Enable auto scroll

        // Size/position
        scrPanel.Width = checked(baseUnit * (nEl0 + 1));
        // The panel is 20 * 25 = 500 wide and 280 + 20 = 300 high, narrower than the 620-pixel
        // picture box, so AutoScroll lets the picture be scrolled horizontally.
        scrPanel.Height = checked(pictureBoxHeight + baseUnit);
        scrPanel.Left = 10;
        scrPanel.Top = 60;
        scrPanel.BackColor = Color.Beige;

        picBox.Width = pictureBoxWidth;
        picBox.Height = pictureBoxHeight;
        picBox.BackColor = Color.White;
        picBox.BorderStyle = BorderStyle.Fixed3D;
        picBox.SizeMode = PictureBoxSizeMode.AutoSize;
    }

    private void setButtons()
    {
        int buttonTop = 10;
        int buttonHeight = 30;
        RegenButton.Text = "Regenerate color map";
        RegenButton.Left = 300;
        RegenButton.Top = buttonTop;
        RegenButton.Width = 200;
        RegenButton.Height = buttonHeight;
        int leftPos = 500;
        ZoomInButton.Text = "+";
        // The "+" button sits 50 px right of the "-" button.
        ZoomInButton.Left = checked(leftPos + 50);
        ZoomInButton.Top = buttonTop;
        ZoomInButton.Width = 50;
        ZoomInButton.Height = buttonHeight;

        ZoomOutButton.Text = "-";
        ZoomOutButton.Left = leftPos;
        ZoomOutButton.Top = buttonTop;
        ZoomOutButton.Width = 50;
        ZoomOutButton.Height = buttonHeight;
    }
    /// <summary>
    /// Draws over the color cells: two black horizontal axes at baseUnit and at 8 * baseUnit *
    /// zoomV, tick marks at each of the nEl positions on both axes, a gray grid five rows deep
    /// below the lower axis, and a triangle of small circles.
    /// </summary>
    private void drawAxis(object sender, PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        using Pen p0 = new Pen(Color.Black, 1);
        using Pen p1 = new Pen(Color.Gray, 0.75f);

        int y1 = baseUnit;
        int x1 = baseUnit;
        // At zoom 1, x2 = 20 + 29 * 20 = 600.
        int x2 = checked(x1 + (nEl - 1) * elLen);

        int y2 = checked((int)Math.Round(8 * baseUnit * zoomV));
        g.DrawLine(p0, x1, y1, x2, y1);
        g.DrawLine(p0, x1, y2, x2, y2);

        // Ticks span tickLen, centered on each axis. Math.Round rounds halves to even, so at y1 =
        // 20 the tick runs from 18 to 22.
        int tx1 = checked((int)Math.Round(y1 - tickLen / 2d));
        int tx2 = checked((int)Math.Round(y1 + tickLen / 2d));
        int ty1 = checked((int)Math.Round(y2 - tickLen / 2d));
        int ty2 = checked((int)Math.Round(y2 + tickLen / 2d));

        for (int i = 1; i <= nEl; i++)
        {
            int x = checked(x1 + (i - 1) * elLen);
            g.DrawLine(p0, x, tx1, x, tx2);
            g.DrawLine(p0, x, ty1, x, ty2);

            // The gray grid spans five elLen rows below y2, from x1 to x2.
            for (int j = 1; j <= 5; j++)
            {
                int y = checked(y2 + elLen * j);
                g.DrawLine(p1, x1, y, x2, y);
            }
            for (int k = 1; k <= nEl; k++)
            {
                int x3 = checked(x1 + (k - 1) * elLen);
                g.DrawLine(p1, x3, y2, x3, checked(y2 + elLen * 5));
            }
        }
        string ArrayType = "dipole-dipole";
        // ArrayType is set to dipole-dipole just above, so only that branch draws; the
        // empty-string case draws nothing.
        switch (ArrayType)
        {
            case "dipole-dipole":
                {
                    for (int n = 1; n <= 10; n++)
                    {
                        // Row n has nEl - 2 - n points, so with nEl = 30 the rows shrink from 27
                        // points at n = 1 to 18 at n = 10.
                        for (int m = 1; m <= nEl - 2 - n; m++)
                        {
                            // X0 simplifies to m + 1 + n / 2 and Z to 1 + (n - 1) / 2, both in
                            // tick units; n = 1 and m = 1 give X0 = 2.5 and Z = 1.
                            Single X0 = (Single)(checked((m + 1 + (m + 1) + n) / 2d));
                            Single Z = (Single)(1d + checked(n - 1) * 0.5);
                            // That point lands at cx = 20 + 30 = 50 and cy = 20 + 20 = 40 at zoom
                            // 1; cy is offset from baseUnit, not from y2.
                            int cx = checked(baseUnit + (int)Math.Round((X0 - 1f) * elLen));
                            int cy = checked(baseUnit + (int)Math.Round(Z * elLen));
                            g.DrawEllipse(p0, cx, cy, 2, 2);
                        }
                    }
                    break;
                }

            case "":
                {
                    break;
                }
        }

    }
    private void pictureBox_Paint(object sender, PaintEventArgs e)
    {
        Graphics g = e.Graphics;

        int pWidth = pictureBox.Width;
        int pHeight = pictureBox.Height;

        // Size of a rectangle
        int rectWidth = checked((int)Math.Round(gridWidthBase * zoomV));
        // Cells grow with zoom: 5 pixels at level 1 and round(5 * 1.9) = 10 at level 10.
        int rectHeight = checked((int)Math.Round(gridHeightBase * zoomV));
        // For coloring
        int sum = checked(pWidth - gridWidthBase + (pHeight - gridHeightBase));


        // Steps by the zoomed cell size, and stops once a cell would start past the right or
        // bottom baseUnit margin. With a 620 by 280 box, sum is 615 + 275 = 890.
        for (int x = baseUnit; x <= pWidth - baseUnit; x += rectWidth)
        {
            for (int y = baseUnit; y <= pHeight - baseUnit; y += rectHeight)
            {
                // Scales x + y into roughly 0 to pWidth - 10; at x = y = 20 this gives round(40 /
                // 890 * 610) = 27.
                int sumV = checked((int)Math.Round((x + y) / (double)sum * (pWidth - gridWidthBase * 2)));
                // Passing pWidth as red_value and 0 as blue_value makes cells near the top left
                // blue and shifts cells toward red as x + y grows.
                Color cellColor = MapRainbowColor(sumV, pWidth, 0f);
                using Pen cellPen = new Pen(cellColor, 1);
                // Colors
                g.DrawRectangle(cellPen, x, y, rectWidth, rectHeight);
                Rectangle rect = new Rectangle(x, y, rectWidth, rectHeight);
                using SolidBrush brush = new SolidBrush(cellColor);
                g.FillRectangle(brush, rect);
            }

        }
        // The axes are drawn last so that they stay visible over the cells.
        drawAxis(sender, e);
    }

    private void RegenButton_Click(object sender, EventArgs e)
    {
        // Invalidate only requests a repaint. The colors depend on position alone, so the same
        // sizes give the same map.
        this.pictureBox.Invalidate();
    }

    private void resizePictureBox() // For zoom-in/out
    {
        elLen = checked((int)Math.Round(baseUnit * zoomV));

        // Sizes scale from the unzoomed base each time, so repeated zooms do not compound; level 3
        // (zoomV 1.2) gives 744 by 336 with elLen 24.
        pictureBox.Width = checked((int)Math.Round(pictureBoxWidth * zoomV));
        pictureBox.Height = checked((int)Math.Round(pictureBoxHeight * zoomV));
        pictureBox.Invalidate();
    }

    private void ZoomOutButton_Click(object sender, EventArgs e)
    {
        // Clamping at 1 stops zooming out at the unscaled size.
        zoomLevel = checked(zoomLevel - 1);
        if (zoomLevel < 1)
        {
            zoomLevel = 1;
        }

        // zoomV runs from 1.0 at level 1 to 1.9 at level 10, in steps of 0.1.
        zoomV = (Single)(1d + checked(zoomLevel - 1) / 10d);
        resizePictureBox();
    }

    private void ZoomInButton_Click(object sender, EventArgs e)
    {
        zoomLevel = checked(zoomLevel + 1);
        // The upper bound matches the 1..10 range kept by ZoomOutButton_Click.
        if (zoomLevel > 10)
        {
            zoomLevel = 10;
        }

        zoomV = (Single)(1d + checked(zoomLevel - 1) / 10d);
        resizePictureBox();
    }

    private void scrollPanel_Scroll(object sender, ScrollEventArgs e)
    {
        // Repaints the picture box on each scroll event.
        this.pictureBox.Invalidate();
    }
}
