using System;
using System.Collections.Generic;
using System.Linq;
using DeviceControls;
using Xunit;

namespace SN1Assistant.Tests
{
    // The conversion library is one per process: these tests run one after another in this class.
    public class ImeAssistTests : IDisposable
    {
        public ImeAssistTests()
        {
            ImeAssistSetting.OpenConversionLibrary();
        }

        public void Dispose()
        {
            ImeAssistSetting.CloseConversionLibrary();
        }

        private static List<string> Predict(string reading)
        {
            return ImeAssistSetting.GetInputCandidatePredictionList(reading, ConversionInputType.KANA_FLICK)
                .Select(p => p.candidateConversionString).ToList();
        }

        [Fact]
        public void ChosenPredictionComesFirstAndCompletesShorterReadings()
        {
            List<string> first = Predict("てすと");
            Assert.Equal(new[] { "てすと", "テスト", "ﾃｽﾄ" }, first);

            ImeAssistSetting.SetInputLearnPrediction(first.IndexOf("ﾃｽﾄ"));

            Assert.Equal("ﾃｽﾄ", Predict("てすと")[0]);
            Assert.Equal("ﾃｽﾄ", Predict("てす")[0]);
        }

        [Fact]
        public void ConversionFollowsPhraseLengthAndFixing()
        {
            CandidateConversionData data = ImeAssistSetting.GetInputCandidateConversionList("はしばし", ConversionInputType.KANA_QWERTY);
            Assert.Equal(4, data.phraseLength);

            data = ImeAssistSetting.ChangePhraseLength(2);
            Assert.Equal(2, data.phraseLength);
            Assert.Equal(new[] { "はし", "ハシ", "ﾊｼ" }, data.phraseDatas.Select(p => p.candidateConversionString));

            // Learning the second candidate puts it first for the same phrase.
            ImeAssistSetting.SetInputLearnConversion(1);
            data = ImeAssistSetting.GetInputFixedAndCandidateConversionList(1);
            Assert.Equal(2, data.phraseLength);
            Assert.Equal(new[] { "ばし", "バシ", "ﾊﾞｼ" }, data.phraseDatas.Select(p => p.candidateConversionString));

            data = ImeAssistSetting.GetInputCandidateConversionList("はし", ConversionInputType.KANA_QWERTY);
            Assert.Equal("ハシ", data.phraseDatas[0].candidateConversionString);
        }

        [Fact]
        public void FollowOnPredictionOffersWhatCameNextUntilReset()
        {
            ImeAssistSetting.ResetConnectionPrediction();
            Predict("あさ");
            ImeAssistSetting.SetInputLearnPrediction(0);
            Predict("ごはん");
            ImeAssistSetting.SetInputLearnPrediction(1);

            Predict("あさ");
            ImeAssistSetting.SetInputLearnPrediction(0);
            Assert.Equal(new[] { "ゴハン" }, Predict(""));

            ImeAssistSetting.ResetConnectionPrediction();
            Assert.Empty(Predict(""));
        }

        [Fact]
        public void LibraryErrorsReachTheCaller()
        {
            Predict("かな");
            Assert.Throws<InvalidOperationException>(() => ImeAssistSetting.SetInputLearnPrediction(3));

            ImeAssistSetting.CloseConversionLibrary();
            Assert.Throws<InvalidOperationException>(() => Predict("かな"));
        }
    }
}
