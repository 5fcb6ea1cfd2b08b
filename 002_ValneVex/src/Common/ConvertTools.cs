/*
 * Converts between strings, numbers, booleans and dates for settings and race results, and falls
 * back to a default from the caller whenever parsing fails. Numbers are parsed with the current
 * culture after any dot is turned into the culture's decimal separator, and DecimalSeparatorToIni
 * does the reverse when writing. A race result string of the form number, space, unit is scaled to
 * meters through MultiplerToMeter, and ConvertToRaceResultValue divides by the same factor to go
 * back. The Condor task helpers treat a date as a day count from 1 January 1900 plus the time of
 * day in hours.
 */
using System;

namespace ValneVex.Common
{
    public static class ConvertTools
    {
        public static int StrToInt(string value, int defaultValue)
        {
            // NumberStyles.Any with the current culture allows signs, surrounding spaces and group
            // separators; any failed parse, including a null string, yields defaultValue.
            if (!int.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out int result))
            {
                result = defaultValue;
            }

            return result;
        }

        public static double StrToDouble(string value, double defaultValue)
        {
            // The dot is swapped for the culture's separator first, so "1.5" parses as 1.5 even
            // where the culture uses a comma.
            if (!double.TryParse(CheckForDecimalSeparator(value), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out double result))
            {
                result = defaultValue;
            }

            return result;
        }

        public static bool StrToBool(string value, bool defaultValue)
        {
            // bool.TryParse accepts only "True" or "False" in any case; text such as "1" or "yes"
            // gives defaultValue.
            if (!bool.TryParse(value, out bool result))
            {
                result = defaultValue;
            }

            return result;
        }

        public static bool IntToBool(int value, bool defaultValue)
        {
            // Only 1 and 0 are mapped; any other number, such as 2 or -1, returns defaultValue.
            switch (value)
            {
                case 1:
                    return true;
                case 0:
                    return false;
                default:
                    return defaultValue;
            }
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        public static DateTime CondorTaskToDateTime(int days, double time)
        {
            // Only the hour, minute and second parts of the span are used: days 3 and time 13.5
            // give 4 January 1900 13:30:00, and time 25 counts as 1:00 with the whole day dropped.
            TimeSpan timeSpan = TimeSpan.FromHours(time);
            return (new DateTime(1900, 1, 1, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds)).AddDays(days);
        }

        public static double DateTimeToCondorTaskTime(DateTime dateTime)
        {
            // Inverse of the time part: 13:30:00 gives 13.5; the date and the milliseconds are
            // ignored.
            return (new TimeSpan(dateTime.Hour, dateTime.Minute, dateTime.Second)).TotalHours;
        }

        public static int DateTimetoCondorTaskDays(DateTime dateTime)
        {
            // Whole days since midnight on 1 January 1900, with the time of day truncated, so 4
            // January 1900 13:30 gives 3.
            return (dateTime - new DateTime(1900, 1, 1, 0, 0, 0)).Days;
        }

        public static string CheckForDecimalSeparator(string text)
        {
            // On a culture whose separator is already a dot this changes nothing.
            return text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        public static string DecimalSeparatorToIni(string text)
        {
            return text.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
        }

        /// <summary>
        /// Extension on string: "12.5 km" splits at the first space into "12.5" and "km" and gives
        /// 12.5 × 1000 = 12500 meters; text with no space returns defaultValue.
        /// </summary>
        public static double ConvertRaceResultValue(this string value, double defaultValue)
        {
            double returnValue = defaultValue;

            int pos = value.IndexOf(' ');
            if (pos > -1)
            {
                returnValue = StrToDouble(CheckForDecimalSeparator(value.Substring(0, pos)), defaultValue) * MultiplerToMeter(value.Substring(pos + 1));
            }

            return returnValue;
        }

        /// <summary>
        /// Reverses ConvertRaceResultValue: 12500 with Unit.Km gives 12500 / 1000 = 12.5.
        /// </summary>
        public static double ConvertToRaceResultValue(double value, Unit unit)
        {
            return value / MultiplerToMeter(UnitToStr(unit));
        }

        public static string UnitToStr(Unit unit)
        {
            string unitString = "m";
            // Unit.m and any value not listed fall back to "m", whose factor is 1.
            switch (unit)
            {
                case Unit.Ft:
                    unitString = "ft";
                    break;
                case Unit.Km:
                    unitString = "km";
                    break;
                case Unit.KmH:
                    unitString = "km/h";
                    break;
                case Unit.NM:
                    unitString = "nm";
                    break;
            }

            return unitString;
        }

        public static string ConvertDoubleToRaceResult(double value)
        {
            // Rounds to one decimal and forces a dot whatever separator the culture prints: 12.46
            // becomes "12.5" even where ToString gives "12,5".
            return Math.Round(value, 1).ToString().Replace(',', '.');
        }

        private static double MultiplerToMeter(string unit)
        {
            double result = 1;

            // Lower-casing makes "KM" and "km" equal, and an unknown unit keeps factor 1. The km/h
            // factor yields meters per second, so 36 km/h becomes about 10.
            switch (unit.ToLower())
            {
                case "nm":
                    result = 1852;
                    break;
                case "ft":
                    result = 0.3048;
                    break;
                case "km":
                    result = 1000;
                    break;
                case "km/h":
                    result = 0.277778;
                    break;
                case "m":
                    result = 1;
                    break;
            }

            return result;
        }

        public static string SecureStringToString(System.Security.SecureString value)
        {
            // Copies the secure string into an unmanaged Unicode buffer and reads it back as a
            // managed string; the finally block zeroes and frees that buffer.
            System.IntPtr valuePtr = System.IntPtr.Zero;
            try
            {
                valuePtr = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocUnicode(value);
                return System.Runtime.InteropServices.Marshal.PtrToStringUni(valuePtr);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
            }
        }

        public static int ConvertWeekday(DayOfWeek dayOfWeek)
        {
            // DayOfWeek counts Sunday as 0, so subtracting one gives Monday 0 through Saturday 5;
            // Sunday's -1 is mapped to 6.
            int day = ((int)dayOfWeek) - 1;

            if (day >= 0)
            {
                return day;
            }

            return 6;
        }

        /// <summary>
        /// Units that UnitToStr and MultiplerToMeter handle; NM converts at 1852 meters.
        /// </summary>
        public enum Unit
        {
            NM,
            Ft,
            Km,
            KmH,
            m
        }
    }
}
