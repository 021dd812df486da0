namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.NSQ;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.GenericValidators;
    using Dalsalix.Zalvalor.Infrastructure;

    public class NSQDiscussionMessageThread : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new ValidationResult();
        }
    }
}
