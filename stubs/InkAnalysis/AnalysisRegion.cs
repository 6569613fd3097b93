// Stand-in for AnalysisRegion of the Ink Analysis API for WPF (IAWinFX), which no registry serves.
namespace System.Windows.Ink
{
    /// <summary>
    /// Where an analysis hint applies: nowhere until it is made infinite.
    /// </summary>
    public class AnalysisRegion
    {
        internal bool IsInfinite { get; private set; }

        public void MakeInfinite()
        {
            IsInfinite = true;
        }
    }
}
