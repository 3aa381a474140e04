/*
 * Licence-expiry arithmetic on dates given as "yyyy-MM-dd"; ParseExact throws FormatException on
 * any other format.
 */
using System;
using System.Globalization;

namespace WelvoLio
{
    public static class WelvoLioHelpers
    {
        public static bool CheckExpireLessThan(string expireString, DateTime now, int daysbeforeexpire)
        {
            DateTime expire = DateTime.ParseExact(expireString, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            // True only when expiry is not yet past and closer than the threshold: 4.5 days left
            // is true for 7 and false for 4.
            return ((expire - now).TotalDays >= 0) && (expire - now).TotalDays < daysbeforeexpire;
        }
        public static int DaysToExpire(string expireString, DateTime now)
        {
            DateTime expire = DateTime.ParseExact(expireString, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            // The cast truncates toward zero, so 4.5 days gives 4 and -0.5 gives 0.
            return (int)(expire - now).TotalDays;
        }

    }
}
