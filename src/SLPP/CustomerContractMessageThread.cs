/*
 * Places no constraints on this tag: IsSatisfiedby hands back a fresh ValidationResult, whose
 * Errors list is empty and IsValid true, whatever entity is passed, including null.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    public class CustomerContractMessageThread : ITagSpecificValidator
    {

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new ValidationResult();
        }
    }
}
