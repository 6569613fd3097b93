// Stand-in for CustomRecognizerNode of the Ink Analysis API for WPF (IAWinFX), which no registry serves.
using System.Collections.Generic;

namespace System.Windows.Ink
{
    /// <summary>
    /// The strokes one recogniser is to read. This stand-in has one recogniser (CharacterMatcher)
    /// for every recogniser id.
    /// </summary>
    public class CustomRecognizerNode
    {
        internal readonly List<Stroke> Strokes = new List<Stroke>();

        internal CustomRecognizerNode()
        {
        }
    }
}
