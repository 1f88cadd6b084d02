using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace colormap;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class Form1 : Form
{
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    private IContainer components;

    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        PictureBox1 = new PictureBox();
        ((ISupportInitialize)PictureBox1).BeginInit();
        SuspendLayout();
        // 
        // PictureBox1
        // 
        PictureBox1.Location = new Point(38, 247);
        PictureBox1.Name = "PictureBox1";
        PictureBox1.Size = new Size(116, 68);
        PictureBox1.TabIndex = 0;
        PictureBox1.TabStop = false;
        PictureBox1.Visible = false;
        // 
        // Form1
        // 
        AutoScaleDimensions = new SizeF(8F, 15.0F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(800, 450);
        Controls.Add(PictureBox1);
        Name = "Form1";
        Text = "Form1";
        ((ISupportInitialize)PictureBox1).EndInit();
        ResumeLayout(false);
    }

    internal virtual PictureBox PictureBox1
    {
        get
        {
            return _PictureBox1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _PictureBox1 = value;
        }
    }

    [AccessedThroughProperty("PictureBox1")]
    PictureBox _PictureBox1;
}
