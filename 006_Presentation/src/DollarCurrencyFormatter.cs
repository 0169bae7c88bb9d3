/*
 * Formats dollar amounts in the en-CA culture and cuts already formatted strings at the decimal
 * point.
 */
using System;
using System.Globalization;

namespace Presentation
{
    public static class DollarCurrencyFormatter
    {
        public static string TruncateDecimals(double currencyValue)
        {
            // C0 rounds to whole dollars rather than cutting, so 1234.56 gives "$1,235".
            return string.Format(new CultureInfo("en-CA"), "{0:C0}", currencyValue);
        }

        public static string FormatWithCents(double currencyValue)
        {
            return string.Format(new CultureInfo("en-CA"), "{0:C2}", currencyValue);
        }

        public static string FormatWithCents(decimal currencyValue)
        {
            return FormatWithCents(Convert.ToDouble(currencyValue));
        }

        /// <summary>
        /// Cuts at the first '.', so "$1,234.56" becomes "$1,234". A string without '.' is returned
        /// unchanged.
        /// </summary>
        public static string TruncateFormattedCurrency(string formattedCurrencyValue)
        {
            var decimalIndex = formattedCurrencyValue.IndexOf('.');
            if (decimalIndex == -1)
            {
                return formattedCurrencyValue;
            }
            return formattedCurrencyValue.Substring(0, decimalIndex);
        }
    }
}
