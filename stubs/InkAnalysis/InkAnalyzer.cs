// Stand-in for InkAnalyzer of the Ink Analysis API for WPF (IAWinFX/IACore, Windows Tablet PC SDK), which no registry serves.
// It knows no handwriting: it parts the strokes into characters (one per box of a writing guide,
// else by the gaps between them, left to right) and reads each as the nearest of a few built-in
// stroke shapes (CharacterMatcher). The analysis runs on a worker thread; ResultsUpdated is raised
// on the thread that started it, unless the analysis was aborted or the analyzer disposed.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace System.Windows.Ink
{
    public class InkAnalyzer : IDisposable
    {
        private readonly List<Stroke> strokes = new List<Stroke>();
        private readonly List<CustomRecognizerNode> recognizers = new List<CustomRecognizerNode>();
        private readonly List<AnalysisHintNode> hints = new List<AnalysisHintNode>();
        private string recognizedString = "";

        // Number of the analysis whose result is awaited; Abort and Dispose drop the running one.
        private int run = 0;
        private bool analyzing = false;
        private bool disposed = false;

        public event ResultsUpdatedEventHandler ResultsUpdated;

        public bool IsAnalyzing
        {
            get { return analyzing; }
        }

        public void AddStroke(Stroke stroke)
        {
            strokes.Add(stroke);
        }

        public CustomRecognizerNode CreateCustomRecognizer(Guid recognizerId)
        {
            CustomRecognizerNode node = new CustomRecognizerNode();
            recognizers.Add(node);
            return node;
        }

        public AnalysisHintNode CreateAnalysisHint()
        {
            AnalysisHintNode hint = new AnalysisHintNode();
            hints.Add(hint);
            return hint;
        }

        public void AddStrokesToCustomRecognizer(StrokeCollection strokes, CustomRecognizerNode customRecognizer)
        {
            customRecognizer.Strokes.AddRange(strokes);
        }

        /// <summary>
        /// Starts reading the ink. False when the analyzer is disposed or busy, or holds no ink.
        /// </summary>
        public bool BackgroundAnalyze()
        {
            if (disposed || analyzing)
            {
                return false;
            }

            // The points are copied here: the caller goes on changing its stroke collections.
            List<Point[]> ink = strokes.Concat(recognizers.SelectMany(r => r.Strokes))
                .Select(s => s.StylusPoints.Select(p => p.ToPoint()).ToArray())
                .Where(p => p.Length > 0)
                .ToList();
            if (ink.Count == 0)
            {
                return false;
            }
            AnalysisHintNode guideHint = hints.LastOrDefault(h => h.HasGuide && h.Location.IsInfinite);
            InkRecognizerGuide? guide = (guideHint != null) ? guideHint.Guide : (InkRecognizerGuide?)null;

            Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
            int thisRun = ++run;
            analyzing = true;
            Task.Run(() =>
            {
                string text = string.Concat(SplitCharacters(ink, guide).Select(c => CharacterMatcher.Match(c)));
                dispatcher.BeginInvoke(new Action(() =>
                {
                    if (disposed || thisRun != run)
                    {
                        return;
                    }
                    recognizedString = text;
                    analyzing = false;
                    if (ResultsUpdated != null)
                    {
                        ResultsUpdated(this, new ResultsUpdatedEventArgs());
                    }
                }));
            });
            return true;
        }

        public void Abort()
        {
            run++;
            analyzing = false;
        }

        public string GetRecognizedString()
        {
            return recognizedString;
        }

        public void Dispose()
        {
            disposed = true;
            run++;
            analyzing = false;
        }

        /// <summary>
        /// Parts the strokes into characters in reading order: by guide box (row, then column), or
        /// without a guide by the horizontal gaps between them.
        /// </summary>
        internal static List<List<Point[]>> SplitCharacters(List<Point[]> ink, InkRecognizerGuide? guide)
        {
            if (guide.HasValue && guide.Value.Rows > 0 && guide.Value.Columns > 0)
            {
                InkRecognizerGuide g = guide.Value;
                Rect box = g.WritingBox;
                // A stroke belongs to the box its centre lies in; ink beyond the guide goes to the nearest box.
                return ink.GroupBy(s =>
                {
                    Rect b = Bounds(s);
                    int column = Math.Clamp((int)Math.Floor((b.X + b.Width / 2 - box.X) / Math.Max(box.Width, 1)), 0, g.Columns - 1);
                    int row = Math.Clamp((int)Math.Floor((b.Y + b.Height / 2 - box.Y) / Math.Max(box.Height, 1)), 0, g.Rows - 1);
                    return row * g.Columns + column;
                })
                .OrderBy(c => c.Key)
                .Select(c => c.ToList())
                .ToList();
            }

            // Strokes closer than a fifth of the line height join the same character.
            double top = ink.Min(s => Bounds(s).Top);
            double bottom = ink.Max(s => Bounds(s).Bottom);
            double gap = (bottom - top) / 5;
            List<List<Point[]>> characters = new List<List<Point[]>>();
            double right = double.NegativeInfinity;
            foreach (Point[] s in ink.OrderBy(s => Bounds(s).Left))
            {
                Rect b = Bounds(s);
                if (characters.Count == 0 || b.Left > right + gap)
                {
                    characters.Add(new List<Point[]>());
                }
                characters[characters.Count - 1].Add(s);
                right = Math.Max(right, b.Right);
            }
            return characters;
        }

        private static Rect Bounds(Point[] stroke)
        {
            double left = stroke.Min(p => p.X);
            double top = stroke.Min(p => p.Y);
            return new Rect(left, top, stroke.Max(p => p.X) - left, stroke.Max(p => p.Y) - top);
        }
    }
}
