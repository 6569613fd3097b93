// Stand-in for InkRecognizerGuide of the Ink Analysis API for WPF (IAWinFX), which no registry serves.
namespace System.Windows.Ink
{
    /// <summary>
    /// Boxed writing: rows by columns boxes, each writingBoxWidth by writingBoxHeight, the first at
    /// (writingBoxX, writingBoxY). No rows or columns means free writing.
    /// </summary>
    public struct InkRecognizerGuide
    {
        internal readonly int Rows;
        internal readonly int Columns;
        internal readonly Rect WritingBox;

        public InkRecognizerGuide(int rows, int columns, int midline,
                                  int writingBoxX, int writingBoxY, int writingBoxWidth, int writingBoxHeight,
                                  int drawnBoxX, int drawnBoxY, int drawnBoxWidth, int drawnBoxHeight)
        {
            // The midline and the drawn box only help a real recogniser read the shapes.
            Rows = rows;
            Columns = columns;
            WritingBox = new Rect(writingBoxX, writingBoxY, writingBoxWidth, writingBoxHeight);
        }
    }
}
