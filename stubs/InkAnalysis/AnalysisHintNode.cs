// Stand-in for AnalysisHintNode of the Ink Analysis API for WPF (IAWinFX), which no registry serves.
namespace System.Windows.Ink
{
    /// <summary>
    /// A hint for the ink inside Location; here only a writing guide.
    /// </summary>
    public class AnalysisHintNode
    {
        private readonly AnalysisRegion location = new AnalysisRegion();

        internal bool HasGuide { get; private set; }

        private InkRecognizerGuide guide;

        public InkRecognizerGuide Guide
        {
            get { return guide; }
            set
            {
                guide = value;
                HasGuide = true;
            }
        }

        public AnalysisRegion Location
        {
            get { return location; }
        }
    }
}
