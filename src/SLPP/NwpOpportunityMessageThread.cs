namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.NSQ;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLPP;

    public class NwpOpportunityMessageThread : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new ValidationResult();
        }
    }
}
