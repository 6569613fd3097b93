// Stand-in for ResultsUpdatedEventArgs and ResultsUpdatedEventHandler of the Ink Analysis API for WPF (IAWinFX), which no registry serves.
namespace System.Windows.Ink
{
    /// <summary>
    /// Raised by InkAnalyzer.ResultsUpdated when a background analysis has finished.
    /// </summary>
    public class ResultsUpdatedEventArgs : EventArgs
    {
    }

    public delegate void ResultsUpdatedEventHandler(object sender, ResultsUpdatedEventArgs e);
}
