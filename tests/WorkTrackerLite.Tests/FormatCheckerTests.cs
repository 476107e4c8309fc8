using MiveRo.Framework.Business;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The phone check that runs when a client is saved (Cliente.Validate).
    /// </summary>
    public class FormatCheckerTests
    {
        [Theory] // an empty number is refused; digits with at most one dash, one space or one slash pass
        [InlineData("", false)]
        [InlineData("02-1234567", true)]
        [InlineData("02-12-34", false)]
        [InlineData("02 1234567", true)]
        [InlineData("02 12 34", false)]
        [InlineData("02/1234567", true)]
        [InlineData("02/12/34", false)]
        public void CheckTelephoneFormat_AcceptsDigitsWithOneSeparator(string sNumber, bool bExpected)
        {
            Assert.Equal(bExpected, FormatChecker.CheckTelephoneFormat(sNumber));
        }
    }
}
