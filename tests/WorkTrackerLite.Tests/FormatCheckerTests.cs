using MiveRo.Framework.Business;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The phone check that runs when a client is saved (Cliente.Validate).
    /// </summary>
    public class FormatCheckerTests
    {
        [Theory]
        [InlineData("021234567", true)]
        [InlineData("02-1234567", true)]
        [InlineData("02 1234567", true)]
        [InlineData("02/1234567", true)]
        [InlineData("+39 02 1234", false)]
        [InlineData("02-12-34", false)]
        [InlineData("abc", false)]
        [InlineData("", false)]
        public void CheckTelephoneFormat_AcceptsDigitsWithOneSeparator(string sNumber, bool bExpected)
        {
            Assert.Equal(bExpected, FormatChecker.CheckTelephoneFormat(sNumber));
        }
    }
}
