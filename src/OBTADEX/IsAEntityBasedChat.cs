/*
 * Validates an EntityBasedChat object's topic fields and recipient list and returns the failures
 * as a FluentValidation result. The constructor keeps its dependencies and registers the rules
 * under the condition that the runtime type is exactly EntityBasedChat, so derived types skip
 * them. IsSatisfiedby runs the rules through the base Validate.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAEntityBasedChat : ITagSpecificValidator<EntityBasedChat>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        
        public IsAEntityBasedChat(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            
            When(model => model.GetType() == typeof(EntityBasedChat), AddEntityBasedChatRules);
        }
        
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBasedChat entity)
        {
            return base.Validate(entity);
        }
        
        private void AddEntityBasedChatRules()
        {
            // Both topic name fields must be present and, by the helper names, one to fifty
            // characters long. Each chain stops at its first failure, so each field gets one
            // message.
            RuleFor(p => p.TopicName).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
				.Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            
            RuleFor(p => p.TopicEntityName).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
				.Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            
            // A missing TopicId reports only ERR_MSG_REQUIRED, and the GUID format check runs only
            // once a value is present.
            RuleFor(p => p.TopicId).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
				.Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_PROPOSED_USERID");
            
            // Recipients must pass three checks in order: it must be present, it must be an array,
            // and it must be an array of GUIDs. A value that fails the array check never reaches
            // the element check.
            RuleFor(p => p.Recipients).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
				.Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                .Must(ValidatorHelpers.IsValidGuidArray).WithMessage("ERR_MSG_STRING_ARRAY");
        }
    }
}
