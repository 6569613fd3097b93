/*
 * Opens the conversion library in the constructor and closes it in Dispose, so each test, run in
 * its own instance, gets one open and close pair. The test learns one prediction and checks that
 * it comes first, also for a shorter reading. It then checks that resetting the learning restores
 * the unlearned order.
 */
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
        public void LearnedPredictionComesFirstUntilTheLearningIsReset()
        {
            List<string> unlearned = Predict("てすと");
            Assert.Equal(new[] { "てすと", "テスト", "ﾃｽﾄ" }, unlearned);

            // The argument is the candidate's position in the list from the last prediction.
            ImeAssistSetting.SetInputLearnPrediction(unlearned.IndexOf("ﾃｽﾄ"));
            Assert.Equal("ﾃｽﾄ", Predict("てすと")[0]);
            Assert.Equal("ﾃｽﾄ", Predict("てす")[0]);

            ImeAssistSetting.ResetLearning();
            Assert.Equal(unlearned, Predict("てすと"));
        }
    }
}
