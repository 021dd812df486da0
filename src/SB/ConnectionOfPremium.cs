/*
 * Validates Connection entities against Premium parents. The constructor stores the repository and
 * registers three FluentValidation rules that apply only when the entity's runtime type is exactly
 * Connection: a parent check, a child check and a check that the two ids differ. The parent check
 * requires the parent id to resolve to a Premium through the repository. IsSatisfiedby runs those
 * rules through Validate.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
    public class ConnectionOfPremium : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        private readonly IValidationRepository validationRepository;

        public ConnectionOfPremium(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // GetType equality excludes subclasses of Connection, and any other entity type gets
            // no rules and so passes.
            When(model => model.GetType() == typeof(Connection), () =>
            {

                ////parent entity existence validation
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentEntityExist).WithMessage("Parent entity does not exist for this id");

                //child entity existence validation
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(IsChildEntityExist).WithMessage("Child entity does not exist for this id");

                //Parent and child id are same
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }


        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }

        private bool IsParentEntityExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // The parent id is looked up as a Premium entity; a null result fails the rule.
            var premium = (Premium)this.validationRepository.GetFullItemById(connection.ParentEntityID, "Premium", typeof(Premium));
            return premium != null;
        }

        private bool IsChildEntityExist(EntityBase arg1)
        {
            return true;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Equal ids fail the rule, so a connection cannot name the same id as both parent and
            // child.
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {

            // Validate runs every rule registered in the constructor and returns their failures as
            // one ValidationResult.
            return this.Validate(entity);
        }

    }
}
