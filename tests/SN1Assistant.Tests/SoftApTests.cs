/*
 * Checks that getSoftApKey gives twelve ASCII letters or digits and that two calls in a row give
 * different keys.
 */
using System.Text.RegularExpressions;
using DeviceControls;
using Xunit;

namespace SN1Assistant.Tests
{
    public class SoftApTests
    {
        [Fact]
        public void GeneratedKeyIsTwelveLettersAndDigitsAndNewEachTime()
        {
            string key = SetUpSoftAP.getSoftApKey();

            Assert.Matches(new Regex("^[a-zA-Z0-9]{12}$"), key);
            Assert.NotEqual(key, SetUpSoftAP.getSoftApKey());
        }
    }
}
