/*
 * Validates a Connection that links a Person parent to a NetworkPartner child before it is
 * accepted under this tag. The constructor registers six FluentValidation rules in a fixed order.
 * They check for a logged-in user, that no link already exists between the same pair, the expected
 * entity names, distinct ids, and that the child and the parent can both be loaded from the
 * repository. IsSatisfiedby runs all of them through Validate and returns the combined result. The
 * rule lambdas cast to Connection, so the entity passed in must be one.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class NetworkPartnerOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public NetworkPartnerOfCustomer(IValidationRepository validationRepository,
                                       ISimpleLogger ecapLogger,
                                       SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Each rule holds a single check, so StopOnFirstFailure ends nothing beyond it: every
            // rule runs on each call, and each failing one adds its own message to the result.
            this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // The two-argument Must overload passes both the root entity and the ParentEntityID
            // value; the check reads the whole Connection and ignores the id argument.
            this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                                                     .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                                                     .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                                    .Must(NotSameId).WithMessage("Parent and child id are same");

            this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                                    .Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                                    .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // The match is exact, so ParentEntityName "person" fails even with ChildEntityName
            // "NetworkPartner".
            return model.ParentEntityName == "Person" && model.ChildEntityName == "NetworkPartner";
        }

        /// <summary>
        /// Returns the negation of the repository lookup, so the rule passes only when no link
        /// exists for this parent name, parent id, child name and child id. It runs before the name
        /// check, so it queries with whatever names the entity carries.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            return !this.validationRepository.IsConnectionExists(model.ParentEntityName,
                                                                model.ParentEntityID, 
                                                                model.ChildEntityName, 
                                                                model.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // Reads the SecurityContext given at construction, so every call on this instance sees
            // the same user; any non-null UserId passes.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            var network = (NetworkPartner)this.validationRepository.GetFullItemById(entity.ChildEntityID, "NetworkPartner", typeof(NetworkPartner));

            return network != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;

            var person = (Person)this.validationRepository.GetFullItemById(entity.ParentEntityID, "Person", typeof(Person));

            return person != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
