namespace Dalsalix.Zalvalor.DataDefination.TagValidators.FluentValidatorOverride
{
    /// <summary>
    /// Limits of the search criteria texts. The SLN product rules read MaxLength both as the
    /// longest text allowed and as the highest amount allowed.
    /// </summary>
    public static class NoticeInvitationCardSearchCriteria
    {
        public const int MaxLength = 250;
    }
}
