// Stand-in for the kana-kanji conversion library (a vendor engine DLL that no registry serves) wrapped by DeviceControls.ImeAssistSetting.
// It has no dictionary: the candidates of a reading are the reading, its katakana and their half-width forms, ranked by
// what was learned; prediction adds learned words that start with the reading, and after a choice the words that followed it.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ConversionEngine
{
    public static class KanaKanjiEngine
    {
        public const int OK = 0;
        public const int ERR_NOT_OPEN = -1;
        public const int ERR_PARAM = -2;

        // Input types the engine knows (kana/alphabet by ten-key or QWERTY, handwriting).
        private const int INPUT_TYPE_COUNT = 5;

        private const string KATAKANA_FULL = "ァアィイゥウェエォオカキクケコサシスセソタチッツテトナニヌネノハヒフヘホマミムメモャヤュユョヨラリルレロワヲンー、。「」・゛゜";
        private const string KATAKANA_HALF = "ｧｱｨｲｩｳｪｴｫｵｶｷｸｹｺｻｼｽｾｿﾀﾁｯﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓｬﾔｭﾕｮﾖﾗﾘﾙﾚﾛﾜｦﾝｰ､｡｢｣･ﾞﾟ";
        private const string KATAKANA_DAKUON = "ガギグゲゴザジズゼゾダヂヅデドバビブベボヴ";
        private const string KATAKANA_DAKUON_BASE = "カキクケコサシスセソタチツテトハヒフヘホウ";
        private const string KATAKANA_HANDAKUON = "パピプペポ";
        private const string KATAKANA_HANDAKUON_BASE = "ハヒフヘホ";

        private static readonly object sync = new object();
        private static bool isOpen = false;

        // Learned words by reading, the last chosen first.
        private static Dictionary<string, List<string>> learned = new Dictionary<string, List<string>>();
        // Words chosen after a word, the last chosen first.
        private static Dictionary<string, List<string>> following = new Dictionary<string, List<string>>();
        private static string lastWord = null;

        // The conversion in progress: the unfixed reading and its first phrase.
        private static string reading = "";
        private static int phraseLength = 0;
        private static List<string> conversionList = new List<string>();

        // The last prediction, with the reading each candidate is learned under (null: follow-on only).
        private static List<string> predictionList = new List<string>();
        private static List<string> predictionReadings = new List<string>();

        public static int Open()
        {
            lock (sync)
            {
                isOpen = true;
                return OK;
            }
        }

        public static int Close()
        {
            lock (sync)
            {
                isOpen = false;
                reading = "";
                phraseLength = 0;
                conversionList.Clear();
                predictionList.Clear();
                predictionReadings.Clear();
                lastWord = null;
                return OK;
            }
        }

        /// <summary>
        /// Starts converting a reading; the whole reading is the first phrase.
        /// </summary>
        public static int Convert(string text, int inputType, out int length, out string[] candidates)
        {
            lock (sync)
            {
                length = 0;
                candidates = new string[0];
                if (!isOpen)
                {
                    return ERR_NOT_OPEN;
                }
                if (string.IsNullOrEmpty(text) || inputType < 0 || inputType >= INPUT_TYPE_COUNT)
                {
                    return ERR_PARAM;
                }
                reading = text;
                SetPhrase(text.Length);
                length = phraseLength;
                candidates = conversionList.ToArray();
                return OK;
            }
        }

        /// <summary>
        /// Makes the first phrase of the reading the given length (1 to the reading's length).
        /// </summary>
        public static int ResizePhrase(int newLength, out int length, out string[] candidates)
        {
            lock (sync)
            {
                length = 0;
                candidates = new string[0];
                if (!isOpen)
                {
                    return ERR_NOT_OPEN;
                }
                if (reading.Length == 0)
                {
                    return ERR_PARAM;
                }
                SetPhrase(System.Math.Max(1, System.Math.Min(newLength, reading.Length)));
                length = phraseLength;
                candidates = conversionList.ToArray();
                return OK;
            }
        }

        /// <summary>
        /// Fixes the first phrase as the given candidate; the rest of the reading becomes the next phrase.
        /// </summary>
        public static int FixPhrase(int index, out int length, out string[] candidates)
        {
            lock (sync)
            {
                length = 0;
                candidates = new string[0];
                if (!isOpen)
                {
                    return ERR_NOT_OPEN;
                }
                if (index < 0 || index >= conversionList.Count)
                {
                    return ERR_PARAM;
                }
                reading = reading.Substring(phraseLength);
                SetPhrase(reading.Length);
                length = phraseLength;
                candidates = conversionList.ToArray();
                return OK;
            }
        }

        /// <summary>
        /// Candidates that complete the reading; with an empty reading, the words that followed the last chosen one.
        /// </summary>
        public static int Predict(string text, int inputType, out string[] candidates)
        {
            lock (sync)
            {
                candidates = new string[0];
                if (!isOpen)
                {
                    return ERR_NOT_OPEN;
                }
                if (text == null || inputType < 0 || inputType >= INPUT_TYPE_COUNT)
                {
                    return ERR_PARAM;
                }
                predictionList.Clear();
                predictionReadings.Clear();
                if (text.Length == 0)
                {
                    if (lastWord != null && following.ContainsKey(lastWord))
                    {
                        foreach (string word in following[lastWord])
                        {
                            AddPrediction(word, null);
                        }
                    }
                }
                else
                {
                    // The reading's own words first, then those of longer readings.
                    foreach (string key in learned.Keys.Where(k => k.StartsWith(text)).OrderBy(k => k.Length).ThenBy(k => k, System.StringComparer.Ordinal))
                    {
                        foreach (string word in learned[key])
                        {
                            AddPrediction(word, key);
                        }
                    }
                    foreach (string word in Forms(text))
                    {
                        AddPrediction(word, text);
                    }
                }
                candidates = predictionList.ToArray();
                return OK;
            }
        }

        // Closing already forgets the last word, so this also succeeds while closed.
        public static int ResetConnection()
        {
            lock (sync)
            {
                lastWord = null;
                return OK;
            }
        }

        // Forgets every learned word and what followed it; the learning outlives a close, so this also succeeds while closed.
        public static int ResetLearning()
        {
            lock (sync)
            {
                learned.Clear();
                following.Clear();
                lastWord = null;
                return OK;
            }
        }

        public static int LearnPrediction(int index)
        {
            lock (sync)
            {
                if (!isOpen)
                {
                    return ERR_NOT_OPEN;
                }
                if (index < 0 || index >= predictionList.Count)
                {
                    return ERR_PARAM;
                }
                Learn(predictionReadings[index], predictionList[index]);
                return OK;
            }
        }

        public static int LearnConversion(int index)
        {
            lock (sync)
            {
                if (!isOpen)
                {
                    return ERR_NOT_OPEN;
                }
                if (index < 0 || index >= conversionList.Count)
                {
                    return ERR_PARAM;
                }
                Learn(reading.Substring(0, phraseLength), conversionList[index]);
                return OK;
            }
        }

        private static void SetPhrase(int length)
        {
            phraseLength = length;
            conversionList.Clear();
            if (length == 0)
            {
                return;
            }
            string phrase = reading.Substring(0, length);
            IEnumerable<string> words = learned.ContainsKey(phrase) ? learned[phrase] : Enumerable.Empty<string>();
            foreach (string word in words.Concat(Forms(phrase)))
            {
                if (!conversionList.Contains(word))
                {
                    conversionList.Add(word);
                }
            }
        }

        private static void AddPrediction(string word, string key)
        {
            if (!predictionList.Contains(word))
            {
                predictionList.Add(word);
                predictionReadings.Add(key);
            }
        }

        private static void Learn(string key, string word)
        {
            if (key != null)
            {
                MoveToFront(learned, key, word);
            }
            if (lastWord != null)
            {
                MoveToFront(following, lastWord, word);
            }
            lastWord = word;
        }

        private static void MoveToFront(Dictionary<string, List<string>> table, string key, string word)
        {
            if (!table.ContainsKey(key))
            {
                table[key] = new List<string>();
            }
            table[key].Remove(word);
            table[key].Insert(0, word);
        }

        // The reading, its katakana and the half-width forms of both, without repeats.
        private static List<string> Forms(string text)
        {
            string katakana = ToKatakana(text);
            return new string[] { text, katakana, ToHalfWidth(text), ToHalfWidth(katakana) }.Distinct().ToList();
        }

        private static string ToKatakana(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                // ぁ..ゖ and ゝゞ lie 0x60 below their katakana.
                if ((c >= '\u3041' && c <= '\u3096') || c == '\u309D' || c == '\u309E')
                {
                    sb.Append((char)(c + 0x60));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private static string ToHalfWidth(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                int i;
                if (c >= '\uFF01' && c <= '\uFF5E')
                {
                    sb.Append((char)(c - 0xFEE0));
                }
                else if (c == '\u3000')
                {
                    sb.Append(' ');
                }
                else if ((i = KATAKANA_FULL.IndexOf(c)) >= 0)
                {
                    sb.Append(KATAKANA_HALF[i]);
                }
                else if ((i = KATAKANA_DAKUON.IndexOf(c)) >= 0)
                {
                    sb.Append(KATAKANA_HALF[KATAKANA_FULL.IndexOf(KATAKANA_DAKUON_BASE[i])]).Append('ﾞ');
                }
                else if ((i = KATAKANA_HANDAKUON.IndexOf(c)) >= 0)
                {
                    sb.Append(KATAKANA_HALF[KATAKANA_FULL.IndexOf(KATAKANA_HANDAKUON_BASE[i])]).Append('ﾟ');
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
