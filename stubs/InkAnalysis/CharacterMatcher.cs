// Part of the stand-in for the Ink Analysis API for WPF (IAWinFX): the handwriting recogniser behind InkAnalyzer, which no registry serves.
// A point-cloud matcher: the character's ink, resampled to a fixed number of points and scaled to a
// unit box, is read as the built-in shape whose points lie nearest (greedy matching). It knows only
// the few simple characters below; any other writing is read as the nearest of them.
using System.Collections.Generic;
using System.Linq;

namespace System.Windows.Ink
{
    /// <summary>
    /// The ink and every built-in shape go through the same Normalize, so both become 32 points
    /// centred on their mean and divided by the larger side of their bounding box. The shapes are
    /// turned into templates once, when the class is first used. Match scores each template by the
    /// smaller of the two CloudDistance directions and keeps the lowest score. This makes the
    /// result independent of where the character was written and of how large it was drawn.
    /// </summary>
    internal static class CharacterMatcher
    {
        private const int POINT_COUNT = 32;

        // Each shape: its strokes as polylines in a unit box (y grows downwards).
        private static readonly Dictionary<string, double[][]> SHAPES = new Dictionary<string, double[][]>()
        {
            { "一", new[] { new double[] { 0, 0.5, 1, 0.5 } } },
            { "二", new[] { new double[] { 0.15, 0.25, 0.85, 0.25 }, new double[] { 0, 0.75, 1, 0.75 } } },
            { "三", new[] { new double[] { 0.1, 0.1, 0.9, 0.1 }, new double[] { 0.2, 0.5, 0.8, 0.5 }, new double[] { 0, 0.9, 1, 0.9 } } },
            { "十", new[] { new double[] { 0, 0.4, 1, 0.4 }, new double[] { 0.5, 0, 0.5, 1 } } },
            { "口", new[] { new double[] { 0, 0, 0, 1 }, new double[] { 0, 0, 1, 0, 1, 1 }, new double[] { 0, 1, 1, 1 } } },
            { "日", new[] { new double[] { 0.2, 0, 0.2, 1 }, new double[] { 0.2, 0, 0.8, 0, 0.8, 1 }, new double[] { 0.2, 0.5, 0.8, 0.5 }, new double[] { 0.2, 1, 0.8, 1 } } },
            { "〇", new[] { Circle() } },
            { "人", new[] { new double[] { 0.5, 0, 0.45, 0.4, 0, 1 }, new double[] { 0.45, 0.4, 1, 1 } } },
            { "八", new[] { new double[] { 0.35, 0.1, 0, 0.9 }, new double[] { 0.65, 0.1, 1, 0.9 } } },
            { "大", new[] { new double[] { 0, 0.35, 1, 0.35 }, new double[] { 0.5, 0, 0.45, 0.5, 0, 1 }, new double[] { 0.5, 0.45, 1, 1 } } },
            { "工", new[] { new double[] { 0.1, 0, 0.9, 0 }, new double[] { 0.5, 0, 0.5, 1 }, new double[] { 0, 1, 1, 1 } } },
            { "土", new[] { new double[] { 0.15, 0.35, 0.85, 0.35 }, new double[] { 0.5, 0, 0.5, 1 }, new double[] { 0, 1, 1, 1 } } },
            { "上", new[] { new double[] { 0.4, 0, 0.4, 1 }, new double[] { 0.4, 0.5, 0.9, 0.5 }, new double[] { 0, 1, 1, 1 } } },
            { "下", new[] { new double[] { 0, 0, 1, 0 }, new double[] { 0.4, 0, 0.4, 1 }, new double[] { 0.45, 0.4, 0.85, 0.6 } } },
            { "小", new[] { new double[] { 0.5, 0, 0.5, 1, 0.4, 0.9 }, new double[] { 0.2, 0.35, 0, 0.75 }, new double[] { 0.8, 0.35, 1, 0.75 } } },
            { "山", new[] { new double[] { 0.5, 0, 0.5, 1 }, new double[] { 0, 0.35, 0, 1, 1, 1 }, new double[] { 1, 0.35, 1, 1 } } },
            { "川", new[] { new double[] { 0.1, 0, 0.1, 0.6, 0, 1 }, new double[] { 0.5, 0.1, 0.5, 0.8 }, new double[] { 0.9, 0, 0.9, 1 } } },
            { "1", new[] { new double[] { 0.3, 0.2, 0.6, 0, 0.6, 1 } } },
            { "ノ", new[] { new double[] { 1, 0, 0.6, 0.6, 0, 1 } } },
            { "く", new[] { new double[] { 0.8, 0, 0.2, 0.5, 0.8, 1 } } },
            { "へ", new[] { new double[] { 0, 0.7, 0.3, 0.3, 1, 0.9 } } },
            { "レ", new[] { new double[] { 0.2, 0, 0.2, 1, 1, 0.4 } } },
            { "し", new[] { new double[] { 0.3, 0, 0.3, 0.8, 0.5, 1, 0.8, 0.9, 1, 0.6 } } },
            { "つ", new[] { new double[] { 0, 0.3, 0.6, 0.1, 1, 0.4, 0.8, 0.8, 0.3, 1 } } },
            { "い", new[] { new double[] { 0.1, 0.1, 0.15, 0.8, 0.3, 0.95 }, new double[] { 0.8, 0.25, 0.9, 0.7 } } },
        };

        private static readonly List<KeyValuePair<string, Point[]>> TEMPLATES =
            SHAPES.Select(s => new KeyValuePair<string, Point[]>(s.Key, Normalize(s.Value.Select(ToPoints).ToList()))).ToList();

        /// <summary>
        /// The character whose shape lies nearest to the ink.
        /// </summary>
        internal static string Match(List<Point[]> ink)
        {
            Point[] points = Normalize(ink);
            string best = null;
            double bestDistance = double.MaxValue;
            foreach (KeyValuePair<string, Point[]> template in TEMPLATES)
            {
                double d = Math.Min(CloudDistance(points, template.Value), CloudDistance(template.Value, points));
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = template.Key;
                }
            }
            return best;
        }

        // Greedy matching, started at several points: each point of a takes the nearest free point of b.
        private static double CloudDistance(Point[] a, Point[] b)
        {
            int step = (int)Math.Floor(Math.Sqrt(POINT_COUNT));
            double min = double.MaxValue;
            for (int start = 0; start < POINT_COUNT; start += step)
            {
                bool[] taken = new bool[POINT_COUNT];
                double sum = 0;
                for (int k = 0; k < POINT_COUNT; k++)
                {
                    int i = (start + k) % POINT_COUNT;
                    int nearest = -1;
                    double nearestDistance = double.MaxValue;
                    for (int j = 0; j < POINT_COUNT; j++)
                    {
                        if (!taken[j])
                        {
                            double d = (a[i] - b[j]).Length;
                            if (d < nearestDistance)
                            {
                                nearestDistance = d;
                                nearest = j;
                            }
                        }
                    }
                    taken[nearest] = true;
                    // Early points weigh more, so the start point matters.
                    sum += (1 - (double)k / POINT_COUNT) * nearestDistance;
                }
                min = Math.Min(min, sum);
            }
            return min;
        }

        // POINT_COUNT points spread evenly along the strokes, scaled to a unit box and centred on 0.
        private static Point[] Normalize(List<Point[]> strokes)
        {
            double length = strokes.Sum(s => PathLength(s));
            List<Point> points = new List<Point>();
            if (length == 0)
            {
                // A dot: every point at the same place.
                points.AddRange(Enumerable.Repeat(strokes[0][0], POINT_COUNT));
            }
            else
            {
                double interval = length / (POINT_COUNT - 1);
                double carried = 0;
                foreach (Point[] stroke in strokes)
                {
                    points.Add(stroke[0]);
                    for (int i = 1; i < stroke.Length; i++)
                    {
                        Point p = stroke[i - 1];
                        Point q = stroke[i];
                        double d = (q - p).Length;
                        while (carried + d >= interval && d > 0)
                        {
                            double t = (interval - carried) / d;
                            p = new Point(p.X + t * (q.X - p.X), p.Y + t * (q.Y - p.Y));
                            points.Add(p);
                            d = (q - p).Length;
                            carried = 0;
                        }
                        carried += d;
                    }
                }
            }
            // Each stroke's first point and rounding change the count a little.
            points = Enumerable.Range(0, POINT_COUNT).Select(i => points[i * points.Count / POINT_COUNT]).ToList();

            double minX = points.Min(p => p.X);
            double minY = points.Min(p => p.Y);
            double size = Math.Max(Math.Max(points.Max(p => p.X) - minX, points.Max(p => p.Y) - minY), 1e-6);
            double cx = points.Average(p => p.X);
            double cy = points.Average(p => p.Y);
            return points.Select(p => new Point((p.X - cx) / size, (p.Y - cy) / size)).ToArray();
        }

        private static double PathLength(Point[] stroke)
        {
            double length = 0;
            for (int i = 1; i < stroke.Length; i++)
            {
                length += (stroke[i] - stroke[i - 1]).Length;
            }
            return length;
        }

        private static Point[] ToPoints(double[] xy)
        {
            return Enumerable.Range(0, xy.Length / 2).Select(i => new Point(xy[2 * i], xy[2 * i + 1])).ToArray();
        }

        private static double[] Circle()
        {
            return Enumerable.Range(0, 17).SelectMany(i => new double[] { 0.5 + 0.5 * Math.Cos(i * Math.PI / 8), 0.5 + 0.5 * Math.Sin(i * Math.PI / 8) }).ToArray();
        }
    }
}
