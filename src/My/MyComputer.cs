namespace colormap.My;

/// <summary>
/// The My.Computer object of colormap.
/// </summary>
internal partial class MyComputer : Microsoft.VisualBasic.Devices.Computer
{
    [System.Diagnostics.DebuggerHidden]
    public MyComputer() : base()
    {
    }
}
