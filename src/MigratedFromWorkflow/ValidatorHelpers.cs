using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow
{
    /// <summary>
    /// Predicates shared by the workflow and OBTADEX validators. Each answers one question about a
    /// value and returns true when the value is acceptable. Callers hand them to FluentValidation's
    /// Must as a method group (<c>.Must(ValidatorHelpers.IsValid)</c>), call them directly, or call
    /// them as extension methods (<c>.Must(p =&gt; p.IsValid())</c>), so each is an extension method.
    /// The predicates applied to properties of several types are generic: a method taking object
    /// cannot be converted to Func&lt;double, bool&gt; or Func&lt;DateTime?, bool&gt;, a generic one
    /// can, for string, number, date, array and JSON token properties alike.
    /// JSON tokens are read as the value they hold. Text is read and numbers are parsed with the
    /// invariant culture; a date in text is read in the current culture first, then the invariant one.
    /// </summary>
    public static class ValidatorHelpers
    {
        /// <summary>Shared limit of the workflow forms' free-text fields (IsTextLengthValid).</summary>
        private const int TextMaxLength = 250;

        /// <summary>Limit of the reference and telephone numbers checked by IsLengthValid.</summary>
        private const int ReferenceNumberMaxLength = 50;

        /// <summary>Limit of an amount held as text (IsNumberLengthValid), the 18 digits of IsValueMaxEighteenDigit.</summary>
        private const int NumberTextMaxLength = 18;

        /// <summary>Least number of digits a phone or fax number must contain.</summary>
        private const int PhoneMinDigits = 4;

        private static readonly Regex EmailPattern = new Regex(
            @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$",
            RegexOptions.CultureInvariant);

        private static readonly Regex PhonePattern = new Regex(
            @"^\+?[0-9(][0-9 ()./-]*$",
            RegexOptions.CultureInvariant);

        private static readonly char[] EmailListSeparators = { ',', ';', ' ', '\t', '\r', '\n' };

        private static readonly char[] PhoneListSeparators = { ',', ';', '\r', '\n' };

        private static readonly string[] RetirementPlans =
        {
            "PENSION",
            "PENSION_WITH_INTEREST",
            "ONE_TYPE_INVESTMENT",
            "ONE_TYPE_INVESTMENT_WITH_INTEREST"
        };

        private static readonly string[] AccountTypes =
        {
            "Manual",
            "FinApi"
        };

        private static readonly string[] AdvisorAssignStatuses =
        {
            "ASSIGNED",
            "UNASSIGNED",
            "PENDING"
        };

        #region Presence and type

        /// <summary>
        /// The "required" check (ERR_MSG_REQUIRED): true when a value is present. Null, a JSON
        /// null, text that is empty or only whitespace, NaN, an unset DateTime
        /// (DateTime.MinValue) and Guid.Empty count as missing. Any other number, bool, date or
        /// collection (even an empty one) is present.
        /// </summary>
        public static bool IsValid<T>(this T value)
        {
            object item = Unwrap(value);
            switch (item)
            {
                case null:
                    return false;
                case string text:
                    return !string.IsNullOrWhiteSpace(text);
                case double number:
                    return !double.IsNaN(number);
                case float number:
                    return !float.IsNaN(number);
                case DateTime date:
                    return date != DateTime.MinValue;
                case DateTimeOffset date:
                    return date != DateTimeOffset.MinValue;
                case Guid id:
                    return id != Guid.Empty;
                default:
                    return true;
            }
        }

        /// <summary>
        /// IsValid for callers that import this class with <c>using static</c> and name it bare
        /// (<c>.Must(IsValid)</c>): C# brings a class's extension methods into scope only for the
        /// <c>value.IsValid()</c> form, so a plain method has to exist beside the extension one.
        /// Serves reference-type properties (those callers' are strings); same rule as the generic one.
        /// </summary>
        public static bool IsValid(object value)
        {
            return IsValid<object>(value);
        }

        /// <summary>
        /// The type check behind ERR_MSG_STRING: true when the value is text (a string, or a JSON
        /// string). Null and non-text values fail; an empty string is still a string.
        /// </summary>
        public static bool IsString<T>(this T value)
        {
            return Unwrap(value) is string;
        }

        /// <summary>IsString for <c>using static</c> callers naming it bare; see IsValid(object).</summary>
        public static bool IsString(object value)
        {
            return IsString<object>(value);
        }

        /// <summary>True when the value is a bool, or text reading "true" or "false" in any letter case.</summary>
        public static bool IsValidBoolean<T>(this T value)
        {
            object item = Unwrap(value);
            if (item is bool)
            {
                return true;
            }

            return item is string text && bool.TryParse(text.Trim(), out _);
        }

        /// <summary>True when the value is a finite number (not NaN or infinite), or text that parses as one.</summary>
        public static bool IsValidDouble<T>(this T value)
        {
            return TryGetNumber(value, out double number) && !double.IsNaN(number) && !double.IsInfinity(number);
        }

        /// <summary>
        /// True when the value is a whole number within the range of int: 12 and 12.0 pass, 2.5,
        /// NaN and 3000000000 fail. Text must parse as an integer.
        /// </summary>
        public static bool IsValidInt<T>(this T value)
        {
            return TryGetNumber(value, out double number)
                && IsWhole(number)
                && number >= int.MinValue
                && number <= int.MaxValue;
        }

        #endregion

        #region Text length

        /// <summary>
        /// The shared length limit of the workflow forms' free-text fields ("Maximum character
        /// limit exceeded."): at most 250 characters. Null and empty text pass, since nothing is
        /// too long; whether a field is required is checked by the callers. Inferred: the callers
        /// name no number, keep the 50-character phone limit and the 2500- and 5000-character text
        /// areas apart from it, and the forms' other descriptive fields are capped at 250
        /// (IsLengthMaxTwoFifty).
        /// </summary>
        public static bool IsTextLengthValid(this string value)
        {
            return value == null || value.Length <= TextMaxLength;
        }

        /// <summary>
        /// The length limit of the intermediary and custodian-bank reference numbers and telephone
        /// numbers ("Maximum character exceeded." / "Maximum digit exceeded."): at most 50
        /// characters. Null passes, as callers hand it over unguarded. Inferred: the callers only
        /// say the limit may differ from IsTextLengthValid; 50 is the forms' fixed phone limit.
        /// </summary>
        public static bool IsLengthValid<T>(this T value)
        {
            return HasMaxLength(value, ReferenceNumberMaxLength);
        }

        /// <summary>
        /// The length limit of an amount held as text: at most 18 characters. Only the length is
        /// checked, not the format, so "-5" and "2147483648" pass and callers parse the value
        /// themselves. Null passes. Inferred from the name and from the 18-digit ceiling used for
        /// numeric amounts (IsValueMaxEighteenDigit).
        /// </summary>
        public static bool IsNumberLengthValid(this string value)
        {
            return value == null || value.Length <= NumberTextMaxLength;
        }

        /// <summary>True when the value has at least 1 character (ERR_MSG_MIN_LENGTH_ONE). Whitespace counts.</summary>
        public static bool IsLengthMinOne<T>(this T value)
        {
            return HasMinLength(value, 1);
        }

        /// <summary>IsLengthMinOne for <c>using static</c> callers naming it bare; see IsValid(object).</summary>
        public static bool IsLengthMinOne(object value)
        {
            return IsLengthMinOne<object>(value);
        }

        /// <summary>True when the value has at least 2 characters (ERR_MSG_MIN_LENGTH_TWO).</summary>
        public static bool IsLengthMinTwo<T>(this T value)
        {
            return HasMinLength(value, 2);
        }

        /// <summary>True when the value has at least 3 characters (ERR_MSG_MIN_LENGTH_THREE).</summary>
        public static bool IsLengthMinThree<T>(this T value)
        {
            return HasMinLength(value, 3);
        }

        /// <summary>True when the value has at least 4 characters (ERR_MSG_MIN_LENGTH_FOUR).</summary>
        public static bool IsLengthMinFour<T>(this T value)
        {
            return HasMinLength(value, 4);
        }

        /// <summary>True when the value has at least 5 characters (ERR_MSG_MIN_LENGTH_FIVE).</summary>
        public static bool IsLengthMinFive<T>(this T value)
        {
            return HasMinLength(value, 5);
        }

        /// <summary>True when the value has at least 10 characters (ERR_MSG_MIN_LENGTH_TEN).</summary>
        public static bool IsLengthMinTen<T>(this T value)
        {
            return HasMinLength(value, 10);
        }

        /// <summary>True when the value has exactly 4 characters (ERR_MSG_LENGTH_EQUAL_FOUR), such as a year.</summary>
        public static bool IsLengthEquelFour<T>(this T value)
        {
            return TryGetLength(value, out int length) && length == 4;
        }

        /// <summary>True when the value has at most 10 characters (ERR_MSG_MAX_LENGTH_TEN). Null passes.</summary>
        public static bool IsLengthMaxTen<T>(this T value)
        {
            return HasMaxLength(value, 10);
        }

        /// <summary>True when the value has at most 15 characters (ERR_MSG_MAX_LENGTH_FIFTEEN). Null passes.</summary>
        public static bool IsLengthMaxFifteen<T>(this T value)
        {
            return HasMaxLength(value, 15);
        }

        /// <summary>True when the value has at most 20 characters (ERR_MSG_MAX_LENGTH_TWENTY). Null passes.</summary>
        public static bool IsLengthMaxTwenty<T>(this T value)
        {
            return HasMaxLength(value, 20);
        }

        /// <summary>True when the value has at most 30 characters (ERR_MSG_MAX_LENGTH_THIRTY). Null passes.</summary>
        public static bool IsLengthMaxThirty<T>(this T value)
        {
            return HasMaxLength(value, 30);
        }

        /// <summary>True when the value has at most 50 characters (ERR_MSG_MAX_LENGTH_FIFTY). Null passes.</summary>
        public static bool IsLengthMaxFifty<T>(this T value)
        {
            return HasMaxLength(value, 50);
        }

        /// <summary>True when the value has at most 100 characters (ERR_MSG_MAX_LENGTH_ONE_HUNDRED). Null passes.</summary>
        public static bool IsLengthMaxHundred<T>(this T value)
        {
            return HasMaxLength(value, 100);
        }

        /// <summary>True when the value has at most 250 characters (ERR_MSG_MAX_LENGTH_TWO_FIFTY). Null passes.</summary>
        public static bool IsLengthMaxTwoFifty<T>(this T value)
        {
            return HasMaxLength(value, 250);
        }

        /// <summary>True when the value has at most 2500 characters (ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED). Null passes.</summary>
        public static bool IsLengthMaxTwentyFiveHundred<T>(this T value)
        {
            return HasMaxLength(value, 2500);
        }

        #endregion

        #region Numeric range

        /// <summary>
        /// True when the value is a number of at least zero (ERR_MSG_MINIMUM_VALUE_ZERO): 0 and
        /// 12.5 pass, -1 and NaN fail. Inferred from the messages its callers pair it with; the
        /// name's "positive" includes zero.
        /// </summary>
        public static bool IsPositiveValue<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number >= 0;
        }

        /// <summary>
        /// True when the value is a whole number greater than zero (ERR_MSG_POSITIVE_NUMBER): 1
        /// passes, 0, -3 and 2.5 fail. Text such as a phone number passes when it reads as such a
        /// number. Inferred: unlike IsPositiveValue, zero fails, as the counts' callers state.
        /// </summary>
        public static bool IsPositiveIntValue<T>(this T value)
        {
            return TryGetNumber(value, out double number) && IsWhole(number) && number > 0;
        }

        /// <summary>True when the value is a number of at least 0.1 (ERR_MSG_MINIMUM_VALUE_ZERO_POINT_ONE).</summary>
        public static bool IsValueMinZeroPointOne<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number >= 0.1;
        }

        /// <summary>True when the value is a number of at least 1 (ERR_MSG_MINIMUM_VALUE_ONE).</summary>
        public static bool IsValueMinOne<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number >= 1;
        }

        /// <summary>True when the value is a number of at least 10 (ERR_MSG_MINIMUM_VALUE_TEN).</summary>
        public static bool IsValueMinTen<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number >= 10;
        }

        /// <summary>True when the value is a number of at least 20 (ERR_MSG_MIN_TWENTY).</summary>
        public static bool IsValueIntMinTwenty<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number >= 20;
        }

        /// <summary>
        /// True when the value is a number of at least 100, the smallest three-digit number
        /// (ERR_MSG_MINIMUM_VALUE_ONE_HUNDRED).
        /// </summary>
        public static bool IsValueMinThreeDigit<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number >= 100;
        }

        /// <summary>
        /// True when the value is a number above -100,000,000, so a negative number has at most
        /// eight digits before the decimal point (ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT).
        /// </summary>
        public static bool IsValueMinMinusEightDigit<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number > -1e8;
        }

        /// <summary>True when the value is a number of at most 25 (ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE).</summary>
        public static bool IsValueMaxTwentyFive<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number <= 25;
        }

        /// <summary>True when the value is a number of at most 65 (ERR_MSG_MAXIMUM_VALUE_SIXTY_FIVE).</summary>
        public static bool IsValueMaxSixtyFive<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number <= 65;
        }

        /// <summary>True when the value is a number of at most 100 (ERR_MSG_MAXIMUM_VALUE_ONE_HUNDRED).</summary>
        public static bool IsValueMaxOneHundred<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number <= 100;
        }

        /// <summary>True when the value is a number of at most 150 (ERR_MSG_MAX_ONE_FIFTY).</summary>
        public static bool IsValueIntMaxOneFifty<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number <= 150;
        }

        /// <summary>True when the value is a number of at most 1000 (ERR_MSG_MAX_ONE_THOUSAND).</summary>
        public static bool IsValueIntMaxOneThousand<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number <= 1000;
        }

        /// <summary>
        /// True when the value is a number below 1,000,000, at most six digits before the decimal
        /// point (ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT).
        /// </summary>
        public static bool IsValueMaxSixDigit<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number < 1e6;
        }

        /// <summary>
        /// True when the value is a number below 100,000,000, at most eight digits before the
        /// decimal point (ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT): 99,999,999.99 passes, 100,000,000 fails.
        /// </summary>
        public static bool IsValueMaxEightDigit<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number < 1e8;
        }

        /// <summary>
        /// True when the value is a number below 10^18, at most eighteen digits before the decimal
        /// point (ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT).
        /// </summary>
        public static bool IsValueMaxEighteenDigit<T>(this T value)
        {
            return TryGetNumber(value, out double number) && number < 1e18;
        }

        #endregion

        #region Dates

        /// <summary>
        /// True when the value is a set date: a DateTime other than DateTime.MinValue (the value a
        /// missing date is read as), or text that reads as such a date. A time part is allowed.
        /// Null and unreadable text fail. Same rule as IsValidDateTime; the callers use both names.
        /// </summary>
        public static bool IsValidDate<T>(this T value)
        {
            return TryGetDate(value, out _);
        }

        /// <summary>
        /// True when the value is a set date and time: a DateTime other than DateTime.MinValue, or
        /// text that reads as such a date. Null and unreadable text fail.
        /// </summary>
        public static bool IsValidDateTime<T>(this T value)
        {
            return TryGetDate(value, out _);
        }

        /// <summary>
        /// True when the value is a set date (see IsValidDate) that is not later than today, so a
        /// birth date in the future fails. A missing date (DateTime.MinValue) fails too.
        /// </summary>
        public static bool IsValidDateOfBirth<T>(this T value)
        {
            return TryGetDate(value, out DateTime date) && date.Date <= DateTime.Today;
        }

        /// <summary>
        /// The check behind ERR_MSG_INVALID_DATEOFBIRTH: despite its name it passes a valid birth
        /// date, that is a set date not later than today, and fails a date of birth greater than
        /// today. Inferred from its use in Must, which reports the error when this returns false;
        /// it accepts the same dates as IsValidDateOfBirth.
        /// </summary>
        public static bool IsDateOfBirthGreaterToday<T>(this T value)
        {
            return IsValidDateOfBirth(value);
        }

        #endregion

        #region Identifiers and arrays

        /// <summary>True when the value is a Guid, or text that parses as one.</summary>
        public static bool IsValidGuid<T>(this T value)
        {
            return IsGuid(Unwrap(value));
        }

        /// <summary>
        /// True when the value is an array or other collection (a JSON array included), even an
        /// empty one. Null, text and JSON objects fail.
        /// </summary>
        public static bool IsValidArray<T>(this T value)
        {
            return TryGetItems(value, out _);
        }

        /// <summary>True when the value is a collection whose every item is a non-null string.</summary>
        public static bool IsValidStringArray<T>(this T value)
        {
            return TryGetItems(value, out List<object> items) && items.All(item => item is string);
        }

        /// <summary>True when the value is a collection whose every item is a Guid or text that parses as one.</summary>
        public static bool IsValidGuidArray<T>(this T value)
        {
            return TryGetItems(value, out List<object> items) && items.All(IsGuid);
        }

        /// <summary>True when the value is a collection of strings each exactly 4 characters long.</summary>
        public static bool IsValidStringArray_LenFour<T>(this T value)
        {
            return IsStringArrayWithLengths(value, 4, 4);
        }

        /// <summary>True when the value is a collection of strings each at least 4 characters long.</summary>
        public static bool IsValidStringArray_MinLenFour<T>(this T value)
        {
            return IsStringArrayWithLengths(value, 4, int.MaxValue);
        }

        /// <summary>True when the value is a collection of strings each at most 50 characters long.</summary>
        public static bool IsValidStringArray_MaxLenFifty<T>(this T value)
        {
            return IsStringArrayWithLengths(value, 0, 50);
        }

        /// <summary>True when the value is a collection of strings each at most 250 characters long.</summary>
        public static bool IsValidStringArray_MaxLenTwoFifty<T>(this T value)
        {
            return IsStringArrayWithLengths(value, 0, 250);
        }

        /// <summary>
        /// True when the value is a collection of numbers each at least zero
        /// (ERR_MSG_DOUBLE_ARRAY_MIN_POSITIVE), the rule of IsPositiveValue item by item.
        /// </summary>
        public static bool IsValidDoubleArray_IsPositive<T>(this T value)
        {
            return TryGetItems(value, out List<object> items) && items.All(IsPositiveValue);
        }

        /// <summary>
        /// True when the value is a collection of numbers each below 100,000,000, the rule of
        /// IsValueMaxEightDigit item by item.
        /// </summary>
        public static bool IsValidDoubleArray_MaxValEightDigit<T>(this T value)
        {
            return TryGetItems(value, out List<object> items) && items.All(IsValueMaxEightDigit);
        }

        /// <summary>
        /// True when the value is a collection whose every item is a finite number, or text that
        /// parses as one, such as the bank account's monthly balances.
        /// </summary>
        public static bool IsValidDecimalArray<T>(this T value)
        {
            return TryGetItems(value, out List<object> items) && items.All(IsValidDouble);
        }

        #endregion

        #region Formats

        /// <summary>
        /// True when the value is an e-mail address: a local part, "@", and a domain with a
        /// top-level part of at least two letters, with no spaces. Null and empty fail.
        /// </summary>
        public static bool IsValidEmail<T>(this T value)
        {
            string text = AsText(Unwrap(value));
            return text != null && EmailPattern.IsMatch(text);
        }

        /// <summary>The same e-mail check as IsValidEmail, under the name some callers use.</summary>
        public static bool isValidEmail<T>(this T value)
        {
            return IsValidEmail(value);
        }

        /// <summary>
        /// True when the text is a list of e-mail addresses separated by commas, semicolons,
        /// spaces or line breaks, with at least one address, every one passing IsValidEmail.
        /// </summary>
        public static bool isValidEmailPlainText(this string value)
        {
            return IsListOf(value, EmailListSeparators, entry => IsValidEmail(entry));
        }

        /// <summary>
        /// True when the value is a phone number: an optional leading "+", then digits with
        /// optional spaces, hyphens, dots, slashes and parentheses, holding at least 4 digits. The
        /// length is left to the callers' own length checks. Null and empty fail.
        /// </summary>
        public static bool IsValidPhoneNumber<T>(this T value)
        {
            return IsPhoneText(AsText(Unwrap(value)));
        }

        /// <summary>The same check as IsValidPhoneNumber, for telephone fields.</summary>
        public static bool IsValidTelephoneNumber<T>(this T value)
        {
            return IsValidPhoneNumber(value);
        }

        /// <summary>True when the text is a fax number, written like a phone number (see IsValidPhoneNumber).</summary>
        public static bool isValidFax(this string value)
        {
            return IsPhoneText(value);
        }

        /// <summary>
        /// True when the text is a list of phone numbers separated by commas, semicolons or line
        /// breaks (a number may contain spaces), with at least one number, every one passing
        /// IsValidPhoneNumber.
        /// </summary>
        public static bool isValidPhoneNumPlainText(this string value)
        {
            return IsListOf(value, PhoneListSeparators, IsPhoneText);
        }

        /// <summary>
        /// True when the text is a web address: an absolute http or https URL, or one written
        /// without the scheme ("www.example.com"), whose host has at least one dot.
        /// </summary>
        public static bool IsValidSiteUrl(this string value)
        {
            if (string.IsNullOrWhiteSpace(value) || value.Any(char.IsWhiteSpace))
            {
                return false;
            }

            string address = value.Contains("://") ? value : "http://" + value;
            return Uri.TryCreate(address, UriKind.Absolute, out Uri uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && uri.Host.Contains('.')
                && !uri.Host.StartsWith(".", StringComparison.Ordinal)
                && !uri.Host.EndsWith(".", StringComparison.Ordinal);
        }

        #endregion

        #region Code lists

        /// <summary>
        /// True when the text is one of the retirement plan codes PENSION, PENSION_WITH_INTEREST,
        /// ONE_TYPE_INVESTMENT or ONE_TYPE_INVESTMENT_WITH_INTEREST, matched exactly. The two
        /// codes with interest are the ones the retirement validator tests; the two without are
        /// inferred as their counterparts.
        /// </summary>
        public static bool IsValidRetirementPlan(this string value)
        {
            return value != null && RetirementPlans.Contains(value, StringComparer.Ordinal);
        }

        /// <summary>
        /// True when the text is a bank account type: "Manual" (an account the customer keeps by
        /// hand, whose balance and number the bank account validator then requires) or "FinApi"
        /// (an account read from a connected bank), matched exactly. Inferred: the bank account
        /// validator names only "Manual"; "FinApi" is the connected-bank source.
        /// </summary>
        public static bool IsValidAccountType(this string value)
        {
            return value != null && AccountTypes.Contains(value, StringComparer.Ordinal);
        }

        /// <summary>
        /// True when the text is one of the advisor assignment states ASSIGNED, UNASSIGNED or
        /// PENDING, matched exactly. Inferred: no caller names the states.
        /// </summary>
        public static bool IsValidAdvisorAssignStatus(this string value)
        {
            return value != null && AdvisorAssignStatuses.Contains(value, StringComparer.Ordinal);
        }

        #endregion

        #region Private helpers

        /// <summary>Returns the value a JSON token holds (null for a JSON null); other values unchanged.</summary>
        private static object Unwrap(object value)
        {
            if (value is JValue token)
            {
                return token.Type == JTokenType.Null || token.Type == JTokenType.Undefined ? null : token.Value;
            }

            return value;
        }

        /// <summary>Text form of a plain value, with numbers and dates in the invariant culture.</summary>
        private static string AsText(object item)
        {
            switch (item)
            {
                case null:
                    return null;
                case string text:
                    return text;
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return item.ToString();
            }
        }

        /// <summary>Length of text (or of a value's text form); the item count of a collection.</summary>
        private static bool TryGetLength(object value, out int length)
        {
            object item = Unwrap(value);
            if (item == null)
            {
                length = 0;
                return false;
            }

            if (!(item is string) && TryGetItems(item, out List<object> items))
            {
                length = items.Count;
                return true;
            }

            length = AsText(item).Length;
            return true;
        }

        private static bool HasMinLength(object value, int minimum)
        {
            return TryGetLength(value, out int length) && length >= minimum;
        }

        private static bool HasMaxLength(object value, int maximum)
        {
            return !TryGetLength(value, out int length) || length <= maximum;
        }

        /// <summary>Reads a number from a numeric value or from text; NaN is returned as read.</summary>
        private static bool TryGetNumber(object value, out double number)
        {
            object item = Unwrap(value);
            switch (item)
            {
                case double d:
                    number = d;
                    return true;
                case float f:
                    number = f;
                    return true;
                case decimal m:
                    number = (double)m;
                    return true;
                case int _:
                case long _:
                case short _:
                case byte _:
                case sbyte _:
                case ushort _:
                case uint _:
                case ulong _:
                    number = Convert.ToDouble(item, CultureInfo.InvariantCulture);
                    return true;
                case System.Numerics.BigInteger big:
                    number = (double)big;
                    return true;
                case string text:
                    return double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                default:
                    number = double.NaN;
                    return false;
            }
        }

        private static bool IsWhole(double number)
        {
            return !double.IsNaN(number) && !double.IsInfinity(number) && Math.Floor(number) == number;
        }

        /// <summary>Reads a set date (not DateTime.MinValue) from a date value or from text.</summary>
        private static bool TryGetDate(object value, out DateTime date)
        {
            object item = Unwrap(value);
            switch (item)
            {
                case DateTime dateTime:
                    date = dateTime;
                    break;
                case DateTimeOffset offset:
                    date = offset.DateTime;
                    break;
                case string text:
                    if (!DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                        && !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
                    {
                        return false;
                    }

                    break;
                default:
                    date = default(DateTime);
                    return false;
            }

            return date != DateTime.MinValue;
        }

        private static bool IsGuid(object item)
        {
            object id = Unwrap(item);
            return id is Guid || (id is string text && Guid.TryParse(text, out _));
        }

        /// <summary>The items of a collection (JSON array included), each unwrapped; false for null, text, objects.</summary>
        private static bool TryGetItems(object value, out List<object> items)
        {
            object item = Unwrap(value);
            if (item == null || item is string || item is IDictionary || item is JObject || (item is JToken token && !(token is JArray)))
            {
                items = null;
                return false;
            }

            if (item is IEnumerable collection)
            {
                items = collection.Cast<object>().Select(Unwrap).ToList();
                return true;
            }

            items = null;
            return false;
        }

        private static bool IsStringArrayWithLengths(object value, int minimum, int maximum)
        {
            return TryGetItems(value, out List<object> items)
                && items.All(item => item is string text && text.Length >= minimum && text.Length <= maximum);
        }

        private static bool IsPhoneText(string text)
        {
            return text != null
                && PhonePattern.IsMatch(text)
                && text.Count(char.IsDigit) >= PhoneMinDigits;
        }

        private static bool IsListOf(string value, char[] separators, Func<string, bool> isValidEntry)
        {
            if (value == null)
            {
                return false;
            }

            string[] entries = value
                .Split(separators, StringSplitOptions.RemoveEmptyEntries)
                .Select(entry => entry.Trim())
                .Where(entry => entry.Length > 0)
                .ToArray();
            return entries.Length > 0 && entries.All(isValidEntry);
        }

        #endregion
    }
}
