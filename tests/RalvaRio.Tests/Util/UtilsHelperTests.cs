/*
 * Tests the static helpers in UtilsHelper and the extensions they rely on. They cover version
 * parsing, string cleanup, SSN formatting, VIN extraction, even rounding, enum descriptions and
 * taking the next number past a maximum. Several cases check the fallback a helper returns on bad
 * input. For VIN parsing and enum attribute lookup, the tests also ask FormsTestPlatform whether
 * an exception was logged from the named method.
 */
using System;
using System.Linq;
using RalvaRio.Util.CustomAttributes;
using RalvaRio.Util.Extensions;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using Xunit;

namespace RalvaRio.Tests.Util
{
    public class UtilsHelperTests
    {
        /// <summary>
        /// Runs before every test, because xUnit makes a new instance per test and the logging
        /// checks need the platform set up.
        /// </summary>
        public UtilsHelperTests() => FormsTestPlatform.Init();

        [Theory]
        [InlineData("10.3.1", "10.3.1")]
        [InlineData("9", "9.0")]
        [InlineData("unknown", "0.0")]
        public void ParseVersion_FallsBackToMajorOnlyThenZero(string text, string expected)
            => Assert.Equal(Version.Parse(expected), UtilsHelper.ParseVersion(text));

        [Fact]
        public void StringUtility_KeepsDigitsAndCutsSafely()
        {
            // Brackets, spaces, dots and dashes are all removed, leaving only the seven digits.
            Assert.Equal("5551234", UtilsHelper.StringUtility.DigitsOnly("(555) .12-34"));
            // The second argument is what comes back when the input holds no digits.
            Assert.Equal("none", UtilsHelper.StringUtility.DigitsOnly("abc", "none"));
            // Starting at index 3 leaves only 2 characters, so the length of 10 is cut down to
            // give "lo".
            Assert.Equal("lo", UtilsHelper.StringUtility.SubStringOrPartial("hello", 3, 10));
            // A start past the end gives an empty string, not an exception.
            Assert.Equal("", UtilsHelper.StringUtility.SubStringOrPartial("hello", 9, 2));
            // Null and empty values are skipped, and the first real value wins.
            Assert.Equal("b", UtilsHelper.StringUtility.IsNullOrEmptyCoalescing(null, "", "b", "c"));
        }

        [Fact]
        public void SsnDisplayText_FormatsOrMasks()
        {
            Assert.Equal("123-45-6789", UtilsHelper.SSNUtility.DisplayText("123456789"));
            // Masking hides all but the last four digits, whether or not the input already had
            // dashes.
            Assert.Equal("***-**-6789", UtilsHelper.SSNUtility.DisplayText("123-45-6789", mask: true));
            Assert.True(UtilsHelper.SSNUtility.IsValidDisplayText("***-**-6789", isMasked: true));
            // In masked mode, display text that shows the full number is not valid.
            Assert.False(UtilsHelper.SSNUtility.IsValidDisplayText("123-45-6789", isMasked: true));
        }

        [Fact]
        public void VinParse_TakesTheVinOutOfABarcodeOrLogsWhyNot()
        {
            // Spaces around the VIN are trimmed.
            Assert.Equal("1HGCM82633A004352", UtilsHelper.VinUtility.Parse(" 1HGCM82633A004352 "));
            Assert.Equal("1HGCM82633A004352", UtilsHelper.VinUtility.Parse("I1HGCM82633A004352Q"));
            // When no VIN can be found, the result is null and the failure is logged instead of
            // thrown.
            Assert.Null(UtilsHelper.VinUtility.Parse("IIIIIIIIIIIIIIIIIIIIIIII"));
            Assert.True(FormsTestPlatform.LoggedExceptionFrom(nameof(UtilsHelper.VinUtility.Parse)));
        }

        [Fact]
        public void ToEven_RoundsUpOrDownToAnEvenNumber()
        {
            // Rounding up: 2.1 goes past 3 to the next even number, 4. Rounding down: 3.9 drops to
            // 2.
            Assert.Equal(4, UtilsHelper.IntUtility.ToEven(2.1));
            Assert.Equal(2, UtilsHelper.IntUtility.ToEven(3.9, roundUp: false));
        }

        [Fact]
        public void Enums_ReadDescriptionsAndFallBack()
        {
            Assert.Equal("New Lead", UtilsHelper.EnumUtility.GetDescription(PushNotification.NotificationEventTypes.NewLead));
            // A value with no description attribute gives null.
            Assert.Null(UtilsHelper.EnumUtility.GetDescription(PushNotification.NotificationEventTypes.Invalid));
            // The description "skate alert" matches in lower case.
            Assert.Equal(PushNotification.NotificationEventTypes.SkateAlert,
                UtilsHelper.EnumUtility.FromDescription("skate alert", PushNotification.NotificationEventTypes.Invalid));
            Assert.Equal(PushNotification.NotificationEventTypes.Invalid,
                UtilsHelper.EnumUtility.ToEnum("NoSuchEvent", PushNotification.NotificationEventTypes.Invalid));
            // A value outside the enum gives null here, with the error logged from GetAttribute.
            Assert.Null(((HttpVerbs)99).GetAttribute<EnumAttributes.DescriptionAttribute>());
            Assert.True(FormsTestPlatform.LoggedExceptionFrom(nameof(EnumsExtensions.GetAttribute)));
        }

        [Fact]
        public void Increment_GivesTheNextNumberAfterTheMaximum()
        {
            // The largest selected value is 7, so the next number is 8. An empty sequence gives 0.
            Assert.Equal(8, new[] { 3, 7 }.Increment(n => n));
            Assert.Equal(0, new int[0].Increment(n => n));
            // On an empty sequence, MaxOrDefault returns the given default.
            Assert.Equal(-1, new int[0].MaxOrDefault(n => n, -1));
        }
    }
}
