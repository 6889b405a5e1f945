using System;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

// custom library files
using Gizmo;

/* Dependencies
 * 
 * This class is used by
 *  all 
 * 
 */

class commonUtils
{
    // field declarations
    // constants
    const string standardLongDateFormat = "yyyy/MM/dd HH:mm:ss"; // used in both file names and .csv output and normal display


    // private fields
    private CultureInfo englishCanadaCultureInfo;
    private DateTimeFormatInfo englishCanadaDateTimeFormatInfo;


    // public functions
    /// <summary>
    /// the constructor for the commonFunctionsClass
    /// </summary>    
    public commonUtils()
    {

        this.englishCanadaCultureInfo = new CultureInfo("en-CA");
        this.englishCanadaDateTimeFormatInfo = new CultureInfo("en-CA", false).DateTimeFormat;
    }

    /// <summary>
    /// pauses the software in a non-blocking wait loop for a period of ticks
    /// </summary>    
    public void timeOutTicks(int ticks)
    {
        // One tick is 100 nanoseconds, so 10,000 ticks make one millisecond. The loop spins on the
        // calling thread and keeps the CPU busy until the time has passed.
        long ticksElpased = 0;

        long initialTicks = System.DateTime.Now.Ticks;

        do
        {
            // DoEvents dispatches queued messages, so clicks and timers can run other handlers
            // inside this wait, including handlers that call back into this class.
            Application.DoEvents(); // non-blocking wait to prevent the software from getting messaged up
            ticksElpased = System.DateTime.Now.Ticks - initialTicks;
        }
        while (ticksElpased <= ticks);
    }

    /// <summary>
    /// pauses the software in a non-blocking wait loop for a period of seconds
    /// </summary>    
    public void timeOutSeconds(double seconds)
    {
        double secondsElpased = 0;

        long initialTicks = System.DateTime.Now.Ticks;

        do
        {
            Application.DoEvents(); // non-blocking wait to prevent the software from getting messaged up
            // The elapsed time keeps its fraction of a second, so the wait ends once the seconds asked have passed.
            secondsElpased = ((double)(System.DateTime.Now.Ticks - initialTicks) / TimeSpan.TicksPerSecond);

        }
        while (secondsElpased < seconds);
    }

    /// <summary>
    /// a function to pad a string with any character and length
    /// </summary>        
    public string padString(string originalString, char padding, int totalLength)
    {
        // Padding goes on the left only. A string already at or beyond totalLength comes back
        // unchanged, not cut. Example: padString("7", '0', 3) gives "007".
        string resultString = originalString;

        if (originalString.Length < totalLength)
        {
            resultString = "";

            for (int i = 0; i < (totalLength - originalString.Length); i++)
            {
                resultString += padding;
            }

            resultString += originalString;
        }

        return resultString;
    }


    /// <summary>
    /// used to count characters in strings.  For debugging only
    /// </summary>        
    public int countChar(string myString, char myChar)
    {
        int myNumberOfChars = 0;

        for (int i = 0; i < myString.Length; i++)
        {
            if (myString[i] == myChar)
            {
                ++myNumberOfChars;
            }
        }

        return myNumberOfChars;
    }

    /// <summary>
    /// adjusts an integer value to wrap around at a certian boundary
    /// </summary>        
    public int integerWrapAround(int number, int lowerBound, int upperBound)
    {
        // 1. if number is below the lower bound, then jump it to a value above the upper bound

        if (number < lowerBound)
        {
            // With bounds 0..9, -3 becomes 10 + (-3) = 7.
            number = (upperBound + 1) + (number - lowerBound);
        }

        // 2. if number is above the upper bound, then jump it to a value beneath the lower bound
        else if (number > upperBound)
        {
            // With bounds 0..9, 12 becomes 12 - 10 + 0 = 2.
            number = (number - (upperBound + 1)) + lowerBound;
        }

        // 3. recursively call this function again until the value has been fully converted
        // needed if the original value was way out of these bounds
        if (number < lowerBound || number > upperBound)
        {
            // Each pass moves the value by one range width, so 25 in 0..9 goes to 15 and then to
            // 5. lowerBound must not exceed upperBound, or the value keeps moving and the
            // recursion never ends.
            number = integerWrapAround(number, lowerBound, upperBound);
        }

        return number;
    }

    /// <summary>
    /// a function to get the current time, formatted, with special characters excluded for linux filenames
    /// </summary>
    public string myGetTime()
    {
        // Example: 23 April 2007 15:15:15 becomes "2007-04-23 15-15-15", and the space between
        // date and time is kept.
        string time = System.DateTime.Now.ToString(commonUtils.standardLongDateFormat); // the ToString() function formats your time
                                                                        // remove the special chacters from the Date/time
                                                                        // format is this: "yyyy-MM-dd HH-mm-ss"
        time = time.Replace(Convert.ToChar(47), '-');          // remove '/' characters
        time = time.Replace(':', '-');                         // remove ':' characters

        return time;
    }

    /// <summary>
    /// convert a string ending in a COM port name, to the number for that port
    /// </summary>
    public int getPortNumber(string portName)
    {
        // Example: "COM12" gives 12. If the name has no 'M', the index is -1 and Remove(0, 0)
        // leaves the whole string to be parsed.
        int indexOfCharacter = portName.LastIndexOf("M"); //'M' for COM  

        string parsedPortNumberAsString = portName.Remove(0, indexOfCharacter + 1); // delete everything up to and including the 'M'
        // Text after the last 'M' that is not an integer throws FormatException out to the caller.
        int portNumber = Convert.ToInt32(parsedPortNumberAsString);

        return portNumber;
    }

    /// <summary>
    /// a function to convert time units, from seconds, to either minitues or hours
    /// make sure to update the translator
    /// </summary>    
    public string convertTimeUnits(double sec)
    {

        // 1 second
        // <60 seconds
        // 60 seconds
        // >60 and <3600
        // 3600 seconds
        // >3600

        string timeAsString = "";

        // The singular word needs an exact 1, 60 or 3600, and every other value in a band takes
        // the plural. Example: 90 gives "1.5 minutes" and 7200 gives "2 hours". The number is
        // written with the current culture's decimal separator.
        if (sec == 1)
        {
            timeAsString = Convert.ToString(sec) + " second";
        }
        else if (sec < 60)
        {
            timeAsString = Convert.ToString(sec) + " seconds";
        }
        else if (sec == 60)
        {
            timeAsString = Convert.ToString((float)sec / 60.0f) + " minute";
        }
        else if (sec < 3600)
        {
            timeAsString = Convert.ToString((float)sec / 60.0f) + " minutes";
        }
        else if (sec == 3600)
        {
            timeAsString = Convert.ToString((float)sec / 3600.0f) + " hour";
        }
        else
        {
            timeAsString = Convert.ToString((float)sec / 3600.0f) + " hours";
        }

        return timeAsString;
    }


    /// <summary>
    /// this function will parse the port number from the friendly name of Gizmo instruments only
    /// </summary>        
    public int parseComPortNumber(string friendlyName)
    {
        int charIndex = 0;
        int comPort = -1;

        string reversedPartialDeviceName = "";
        string deviceName = ""; //device name with numbers in it

        if (friendlyName.EndsWith(")"))
        {
            // Walks back from the character before ')' and keeps at most three characters,
            // stopping early at an 'M'. Example: "Gizmo (COM12)" collects "21", which is reversed
            // to "12".
            charIndex = friendlyName.Length - 2; // skip the closing ')'

            while (charIndex >= 0)
            {
                if ((friendlyName[charIndex] == 'M') || reversedPartialDeviceName.Length >= 3)
                {
                    break;
                }
                else
                {
                    reversedPartialDeviceName += Convert.ToString((friendlyName[charIndex]));
                }

                charIndex--;
            }

            // reverse 'reversedPartialDeviceName' string
            charIndex = reversedPartialDeviceName.Length - 1;

            while (charIndex >= 0)
            {
                deviceName += reversedPartialDeviceName[charIndex];
                charIndex--;
            }

            // get the last three digits and convert them to an int

            try
            {
                // An empty tail, or one holding non-digits, lands in the catch and gives -1.
                comPort = Convert.ToInt16(deviceName); //returns last digits now "COM#"
            }
            catch (FormatException)
            {
                comPort = -1;
            }
        }

        return comPort;
    }

    /// <summary>
    /// parse an int from a formated serial number / string
    /// </summary>
    public int parseFormatedSerialNumber(string serial)
    {
        // extract the number part
        string extractedSerial = "";

        // A non-digit clears what was collected, so only the last run of digits survives. Example:
        // "SN-12A345" gives 345. A serial ending in a letter leaves an empty string and gives
        // -9999.
        for (int i = 0; i < serial.Length; i++)
        {
            if (Char.IsNumber(serial[i]))
            {
                extractedSerial += serial[i];
            }
            else
            {
                extractedSerial = "";
            }
        }

        try
        {
            // A digit run too long for an int throws OverflowException, which gives the error code too.
            return Convert.ToInt32(extractedSerial);
        }
        catch (Exception exception) when (exception is FormatException || exception is OverflowException)
        {
            return -9999; // error case
        }
    }

    /// <summary>
    /// a global function to parse an double from a string
    /// sed instead of "Int32.Parse(numberAsString,System.Globalization.CultureInfo.InvariantCulture);"
    /// </summary>
    public bool parseNumber(string value, ref double number)
    {
        string extractedNumber = "";

        for (int i = 0; i < value.Length; i++)
        {
            // Digits, minus signs and the current culture's decimal separator are kept from
            // anywhere in the string, and everything else is dropped. Example: "v-1.5 mm" gives
            // -1.5 where the separator is '.'.
            if (Char.IsNumber(value[i]) || value[i] == Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator) || value[i] == '-')
            {
                extractedNumber += value[i];
            }
        }

        // Two signs or two separators leave text that fails to convert, so the method returns
        // false with number set to 0.
        try
        {
            number = Convert.ToDouble(extractedNumber);
            return true;
        }
        catch (FormatException)
        {
            number = 0;
            return false;
        }
    }

    /// <summary>
    /// parse a redundant (2), (3), (4) etc... so we increase a serial number in an output .Las filenam even though it has been cancelled
    /// </summary>
    public int parseRedundantFilenameNumber(string filename)
    {
        int number = 0;
        string parsedText = "";

        if (filename.Contains("(") && filename.Contains(")"))
        {
            // Only the first '(' and the first ')' are used. Example: "run (3).las" gives 3. A
            // name without both brackets leaves an empty string, which fails to convert and gives
            // 0.
            parsedText = filename.Substring(filename.IndexOf('(') + 1, filename.IndexOf(')') - filename.IndexOf('(') - 1);
        }

        try
        {
            number = Convert.ToInt32(parsedText);
        }
        catch (FormatException)
        {
            number = 0;
        }

        return number;
    }

    /// <summary>
    /// One generator for every call: generators made within the clock's resolution would share a seed.
    /// </summary>
    private static readonly Random randomNumberGenerator = new Random();

    /// <summary>
    /// get a random number between (less than or equal to , less than)
    /// </summary>
    public int randomNumber(int min, int max)
    {
        // min is inclusive and max is exclusive, so randomNumber(1, 6) returns 1 to 5. A min
        // greater than max throws ArgumentOutOfRangeException.
        return randomNumberGenerator.Next(min, max);
    }

    /// <summary>
    /// compares all values in an array of double values, if the arrays are equal it returns true
    /// </summary>    
    public bool compareArrays(double[] array1, double[] array2)
    {
        bool same = false;

        // A null on either side gives false.
        if (array1 != null && array2 != null)
        {
            if (array1.Length == array2.Length)
            {
                // Two empty arrays are equal; a differing value below makes it false.
                same = true;
                for (int i = 0; i < array1.Length; i++)
                {
                    // NaN never equals itself, so arrays holding NaN at the same position still
                    // compare as different.
                    if (array1[i] == array2[i])
                    {
                        same = true;
                    }
                    else
                    {
                        same = false;
                        break;
                    }
                }
            }
        }

        return same;
    }

    /// <summary>
    /// compares all values in an array of byte values, if the arrays are equal it returns true
    /// </summary>    
    public bool compareArrays(byte[] array1, byte[] array2)
    {
        bool same = false;

        if (array1 != null && array2 != null)
        {
            if (array1.Length == array2.Length)
            {
                // Two empty arrays are equal; a differing value below makes it false.
                same = true;
                for (int i = 0; i < array1.Length; i++)
                {
                    if (array1[i] == array2[i])
                    {
                        same = true;
                    }
                    else
                    {
                        same = false;
                        break;
                    }
                }
            }
        }

        return same;
    }

    /// <summary>
    /// could be better using a generic, but we have to make one for every type we care about compare (Object)
    /// compares all values in an array-list of byte values, if the arrays are equal it returns true
    /// </summary>    
    public bool compareArrayLists(ArrayList arrayList1, ArrayList arrayList2)
    {
        bool same = false;

        if (arrayList1 != null && arrayList2 != null)
        {
            if (arrayList1.Count == arrayList2.Count)
            {
                same = true;
                for (int i = 0; i < arrayList1.Count; i++)
                {
                    // Boxed values compare by type as well as value, so a boxed int 1 does not
                    // equal a boxed long 1.
                    if (arrayList1[i].Equals(arrayList2[i])) // we use 'Equals' because the elements of an 'ArrayList' are objects and 'Equals' is overridden by the element types
                    {
                        same = true;
                    }
                    else
                    {
                        same = false;
                        break;
                    }
                }
            }
        }

        return same;
    }

}
