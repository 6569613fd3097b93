/*
 * Checks that one resource string is read through its static property and is neither null nor
 * empty.
 */
using Xunit;

namespace SN1Assistant.Tests
{
    public class LanguageResourcesTests
    {
        [Fact]
        public void ReadsAStringThroughItsProperty()
        {
            Assert.False(string.IsNullOrEmpty(LanguageResources.Properties.Resources.ADMIN_NOTIFICATION_TOAST_TITLE));
        }
    }
}
