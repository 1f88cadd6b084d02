/*
 * Starts the program through the Visual Basic application framework: Main runs
 * MyProject.Application, whose constructor turns on visual styles and whose OnCreateMainForm
 * supplies Form1 as the main form.
 */
using System;
using System.Diagnostics;

namespace colormap.My;

/// <summary>
/// The application model of colormap: My.Application, whose main form is Form1.
/// </summary>
internal partial class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    [DebuggerHidden]
    internal static void Main(string[] Args)
    {
        MyProject.Application.Run(Args);
    }

    [DebuggerStepThrough]
    public MyApplication() : base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
    {
        EnableVisualStyles = true;
    }

    [DebuggerStepThrough]
    protected override void OnCreateMainForm()
    {
        MainForm = MyProject.Forms.Form1;
    }
}
