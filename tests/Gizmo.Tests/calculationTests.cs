/*
 * Calls the unit conversions and the string, number, time and array helpers directly, with no
 * window involved. Most checks pin a value at a known point or send a value through a conversion
 * and back, comparing to a stated number of decimal places. xUnit makes a new instance for each
 * test, so the constructor sets the invariant culture before every one.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace Gizmo.Tests
{
    /// <summary>
    ///     The calls with no window of their own: unitConversion and commonUtils.
    /// </summary>
    public class calculationTests
    {
        private readonly unitConversion conversion = new unitConversion();
        private readonly commonUtils utils = new commonUtils();

        public calculationTests()
        {
            // The invariant culture makes '.' the decimal separator, which the parseNumber cases
            // "-1.5" and "1.2.3" depend on.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void conversionsMeetAtKnownPoints()
        {
            Assert.Equal(100.0, conversion.kpaToPsi(conversion.psiToKpa(100.0)), 6);
            // Going from psi to kg/cm2 and back gives 0.99988 to five places, so this line pins
            // both factors together.
            Assert.Equal(0.99988, conversion.kgCm2ToPsi(conversion.psiToKgCm2(1.0)), 5);
            Assert.Equal(212.0, conversion.CelsiusToFahrenheit(100.0), 9);
            Assert.Equal(-40.0, conversion.fahrenheitToCelsius(-40.0), 9);
            Assert.Equal(0.0, conversion.rankineToCelsius(conversion.CelsiusToRankine(0.0)), 9);
            Assert.Equal(1.609344, conversion.milesToKilometer(1.0), 9);
            Assert.Equal(3000.0, conversion.meterToKilometer(conversion.kilometerToMeter(3000.0)), 9);
            Assert.Equal(7200.0, conversion.hoursToSeconds(2.0), 9);
            Assert.Equal(2.0, conversion.secondsToHours(7200.0), 6);
            // Twelve months must come to the same number of hours as one year, to three places.
            Assert.Equal(conversion.yearsToHours(1.0), conversion.monthsToHours(12.0), 3);
        }

        [Fact]
        public void pressureSmoothingPullsTowardAtmosphereInsideItsBounds()
        {
            // With no precision given, 100 and -50 must come back exactly. 15 lands on 14.7, while
            // 24.7 only falls to 16.78.
            Assert.Equal(100.0, conversion.pressureSmoothing(100.0));
            Assert.Equal(-50.0, conversion.pressureSmoothing(-50.0));
            Assert.Equal(14.7, conversion.pressureSmoothing(15.0), 4);
            Assert.Equal(16.78, conversion.pressureSmoothing(24.7), 2);
        }

        [Fact]
        public void stringHelpersPadCountAndParse()
        {
            // Padding goes on the left up to the width, and a longer string comes back whole.
            Assert.Equal("007", utils.padString("7", '0', 3));
            Assert.Equal("1234", utils.padString("1234", '0', 3));
            Assert.Equal(2, utils.countChar("a,b,c", ','));
            Assert.Equal(12, utils.getPortNumber("COM12"));
            // The COM number is read only inside parentheses; without them the result is -1.
            Assert.Equal(12, utils.parseComPortNumber("Gizmo (COM12)"));
            Assert.Equal(-1, utils.parseComPortNumber("Gizmo COM12"));
            // The digits after the 'A' give 345; with none after it, -9999 comes back.
            Assert.Equal(345, utils.parseFormatedSerialNumber("SN-12A345"));
            Assert.Equal(-9999, utils.parseFormatedSerialNumber("SN-12A"));
            Assert.Equal(3, utils.parseRedundantFilenameNumber("run (3).las"));
            Assert.Equal(0, utils.parseRedundantFilenameNumber("run.las"));
        }

        [Fact]
        public void parseNumberKeepsDigitsSignsAndTheSeparator()
        {
            // The start value of 7 shows the result is written either way. Letters and spaces are
            // dropped to give -1.5, and a second separator fails and leaves 0.
            double number = 7;
            Assert.True(utils.parseNumber("v-1.5 mm", ref number));
            Assert.Equal(-1.5, number);
            Assert.False(utils.parseNumber("1.2.3", ref number));
            Assert.Equal(0.0, number);
        }

        [Fact]
        public void integerWrapAroundStaysInsideTheBounds()
        {
            // The range 0..9 holds ten values, so -3 becomes 7, 12 becomes 2, and 25 becomes 5 by
            // wrapping twice.
            Assert.Equal(7, utils.integerWrapAround(-3, 0, 9));
            Assert.Equal(2, utils.integerWrapAround(12, 0, 9));
            Assert.Equal(5, utils.integerWrapAround(25, 0, 9));
            Assert.Equal(4, utils.integerWrapAround(4, 0, 9));
        }

        [Fact]
        public void convertTimeUnitsNamesTheBand()
        {
            Assert.Equal("1 second", utils.convertTimeUnits(1));
            Assert.Equal("1.5 minutes", utils.convertTimeUnits(90));
            Assert.Equal("1 hour", utils.convertTimeUnits(3600));
            Assert.Equal("2 hours", utils.convertTimeUnits(7200));
        }

        [Fact]
        public void timeOutSecondsWaitsTheSecondsAsked()
        {
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            utils.timeOutSeconds(1);
            // The upper bound of 1.5 s leaves room for the thread to be scheduled late.
            Assert.InRange(watch.Elapsed.TotalSeconds, 1.0, 1.5);
        }

        [Fact]
        public void compareArraysNeedsEqualLengthsAndValues()
        {
            Assert.True(utils.compareArrays(new[] { 1.0, 2.0 }, new[] { 1.0, 2.0 }));
            // NaN never equals itself, and unequal lengths or a null array give false. A boxed int
            // 1 does not equal a boxed long 1.
            Assert.False(utils.compareArrays(new[] { double.NaN }, new[] { double.NaN }));
            Assert.False(utils.compareArrays(new byte[] { 1 }, new byte[] { 1, 2 }));
            Assert.False(utils.compareArrays((double[]) null, new[] { 1.0 }));
            Assert.False(utils.compareArrayLists(new System.Collections.ArrayList { 1 }, new System.Collections.ArrayList { 1L }));
        }
    }
}
