/*
 * Various conversions between differnet units.
 */

using System;

/// <summary>
/// Holds stateless conversion methods that each scale or shift their argument by a fixed factor or
/// offset, so every instance gives the same results.
/// </summary>
public class unitConversion
{
    public unitConversion()
    {
    }

//-----pressure conversion-----
    public double kpaToPsi(double kpa)
    {
        return kpa * 0.14503773773020923;
    }
    public double psiToKpa(double psi)
    {
        return psi * 6.894757293168361;
    }
    public double barToPsi(double bar)
    {
        return bar * 14.5037738;
    }
    public double psiToBar(double psi)
    {
        return psi * 0.0689475729;
    }
    public double psiToMpa(double psi)
    {
        return psi * 0.006894759086775369;
    }
    public double mpaToPsi(double mpa)
    {
        return mpa * 145.0377;
    }
    /// <summary>
    /// Both kg/cm² factors are rounded, so a round trip through psiToKgCm2 and kgCm2ToPsi scales
    /// the input by 0.0703 × 14.223 ≈ 0.99988.
    /// </summary>
    public double psiToKgCm2(double psi)
    {
        return psi * 0.0703;
    }
    public double kgCm2ToPsi(double kgCm2)
    {
        return kgCm2 * 14.223;
    }
    public double psiToTorr(double psi)
    {
        return psi * 51.7149326;
    }
    public double torrToPsi(double torr)
    {
        return torr * 0.0193367747;
    }

//-----temperature conversion-----
    public double CelsiusToFahrenheit(double celsius)
    {
        return (1.8*celsius) + 32;
    }
    public double fahrenheitToCelsius(double fahrenheit)
    {
        return 0.5555555555555556 * (fahrenheit - 32);
    }
    public double CelsiusToKelvin(double celsius)
    {
        return (celsius) + 273.15;
    }
    public double KelvinToCelsius(double kelvin)
    {
        return kelvin - 273.15;
    }
    public double CelsiusToRankine(double celsius)
    {
        return 1.8*(celsius + 273.15);
    }
    /// <summary>
    /// 491.67 is 1.8 × 273.15, so this undoes CelsiusToRankine; 0.5555555555555556 is 1/1.8 as a
    /// double, the same factor fahrenheitToCelsius uses.
    /// </summary>
    public double rankineToCelsius(double rankine)
    {
        return 0.5555555555555556 * (rankine - 491.67);
    }

//-----distance conversion-----
    public double kilometerToMile(double kilometer)
    {
        return kilometer * 0.621371192;
    }
    public double milesToKilometer(double miles)
    {
        return miles * 1.609344;
    }
    public double kilometerToMeter(double kilometer)
    {
        return kilometer * 1000;
    }
    public double meterToKilometer(double meter)
    {
        return meter / 1000;
    }
    public double kilometerToCentimeter(double kilometer)
    {
        return kilometer * 100000;
    }
    public double centimeterToKilometer(double centimeter)
    {
        return centimeter / 100000;
    }
    public double kilometerToInch(double kilometer)
    {
        return kilometer * 39370.0787;
    }
    /// <summary>
    /// 0.0000254 and 0.0003048 are kilometres per inch and per foot, while kilometerToInch and
    /// kilometerToFeet use rounded reciprocals, so round trips can drift in the last digits.
    /// </summary>
    public double inchToKilometer(double inch)
    {
        return inch * 0.0000254;
    }
    public double kilometerToFeet(double kilometer)
    {
        return kilometer * 3280.8399;
    }
    public double feetToKilometer(double feet)
    {
        return feet * 0.0003048;
    }

//-----time conversion-----
    public double secondsToMinutes(double seconds)
    {
        // 0.0166666667 is 1/60 rounded, so 60 seconds converted here and back through
        // minutesToSeconds gives about 60.00000012.
        return seconds * 0.0166666667;
    }
    public double minutesToSeconds(double minutes)
    {
        return minutes * 60;
    }
    public double secondsToHours(double hours)
    {
        return hours * 0.000277777778;
    }
    public double hoursToSeconds(double seconds)
    {
        return seconds * 3600;
    }
    public double hoursToMinutes(double hours)
    {
        return hours * 60;
    }
    public double minutesToHours(double minutes)
    {
        return minutes * 0.0166666667;
    }

    public double hoursToDays(double hours)
    {
        return hours * 0.0416666667;
    }
    public double daysToHours(double days)
    {
        return days * 24;
    }
    public double hoursToWeeks(double hours)
    {
        return hours * 0.00595238095;
    }
    public double weeksToHours(double weeks)
    {
        return weeks * 168;
    }
    public double hoursToMonths(double hours)
    {
        return hours * 0.00136895463;
    }
    public double monthsToHours(double months)
    {
        // 730.484398 is one twelfth of the 8765.81277 used by yearsToHours, so twelve months give
        // the same hours as one year to the digits kept.
        return months * 730.484398;
    }
    public double hoursToYears(double hours)
    {
        return hours * 0.000114079553;
    }
    public double yearsToHours(double years)
    {
        return years * 8765.81277;
    }

    /// <summary>
    /// Only values strictly between -50 and 100 are pulled toward 14.7; anything else, including
    /// exactly 100 or -50, comes back unchanged.
    /// </summary>
    public double pressureSmoothing(double pressure)
    {
        if (pressure < 100 && pressure > -50)//to avoid pressure below 0. cannot do due to vacuum values.
        {
            try
            {
                // Twice the part of the value below its tenths digit, taken before smoothing;
                // 14.35 gives 0.1. Math.Truncate rounds toward zero, so negative inputs give a
                // negative fraction.
                double decimalFraction = ((pressure * 10) - Math.Truncate(pressure * 10)) / 10 * 2;
                // Each pass subtracts the offset from 14.7 divided by 2.718 raised to the offset
                // squared over 100, so nearby values move almost all the way. Tracing 20: the
                // first pass gives about 16.00, the second about 14.72, and no fraction is added
                // back.
                pressure -= ((pressure - 14.7) / Math.Pow(2.718, (((pressure - 14.7) * (pressure - 14.7)) / 100)));
                pressure -= ((pressure - 14.7) / Math.Pow(2.718, (((pressure - 14.7) * (pressure - 14.7)) / 100)));
                // Only results the two passes left between 14 and 14.7 get the saved fraction
                // added, so 14.35 ends near 14.8 rather than at 14.7.
                if (pressure > 14 && pressure < 14.7) pressure += decimalFraction;
            }
            catch
            {
                pressure = 0;
            }
        }
        return pressure;
    }
}
