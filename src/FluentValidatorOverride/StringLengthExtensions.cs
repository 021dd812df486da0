namespace Dalsalix.Zalvalor.DataDefination.TagValidators.FluentValidatorOverride
{
    /// <summary>
    /// Length bounds of a text, called in rule chains as <c>value.HasMinLength(0)</c> and
    /// <c>value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)</c>; both bounds are inclusive.
    /// </summary>
    public static class StringLengthExtensions
    {
        /// <summary>True when the text has at least <paramref name="minimum"/> characters; null has none.</summary>
        public static bool HasMinLength(this string value, int minimum)
        {
            return value != null && value.Length >= minimum;
        }

        /// <summary>True when the text has at most <paramref name="maximum"/> characters; null has none.</summary>
        public static bool HasMaxLength(this string value, int maximum)
        {
            return value == null || value.Length <= maximum;
        }
    }
}
