/*
 * Validates a Connection from a business file, as parent, to a tune right, as child, by checking
 * only that both items exist in the validation repository. Two independent rules apply when the
 * object's runtime type is exactly Connection. No duplicate, tag or caller checks are made, and
 * IsSatisfiedby returns the base Validate result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PrineRia;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.Prineria
{
    public class TuneRightOfTune : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public TuneRightOfTune(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingBusinessFile)
                    .WithMessage("Business file does not exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingTuneRight)
                    .WithMessage("Tune right does not exist");
            });
        }

        /// <summary>
        /// The businessFileId argument receives the parent ID value but is not read, because the ID
        /// comes from the connection itself. Any non-null item passes, with no tag requirement.
        /// </summary>
        private bool BeAnExistingBusinessFile(EntityBase connection, string businessFileId)
        {
            var conn = connection as Connection;
            var businessFile = validationRepository.GetFullItemById(conn.ParentEntityID, "BusinessFile", typeof(BusinessFile));

            return (businessFile != null);
        }

        private bool BeAnExistingTuneRight(EntityBase connection, string tuneRightId)
        {
            var conn = connection as Connection;
            // Looks up the child ID as a "TuneRight" item; a null from the repository fails the
            // rule with "Tune right does not exist".
            var tuneRight = validationRepository.GetFullItemById(conn.ChildEntityID, "TuneRight", typeof(TuneRight));

            return (tuneRight != null);
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
