/*
 * Checks a Connection that links a client site, the parent, to a File, the child. The rules live
 * inside a When block, so they run only when the runtime type is exactly Connection, and any other
 * entity passes with no errors. The first rule needs a user id in the security context. The next
 * two fetch ParentEntityID as a ClientSite and ChildEntityID as a File from the validation
 * repository. Each fails when nothing is returned, and IsSatisfiedby collects all failures through
 * Validate.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class FileOfClientSite : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfClientSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // GetType equality excludes subclasses of Connection, so such entities skip every rule
            // below.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // StopOnFirstFailure applies only inside each single chain. All three rules still
                // run, so one call can report a missing login together with a missing parent and a
                // missing child.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                    .WithMessage("There is no client site for this parent id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                    .WithMessage("There is no file for this child id");
               
            });
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The explicit cast returns null unchanged, which gives false, and throws if the
            // stored item for this id is not a File.
            var exist = (File)validationRepository.GetFullItemById(model.ChildEntityID,
                 "File", typeof(File));

            return exist != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The repository is queried by id with the "ClientSite" name and type. Any non-null
            // result counts as existing.
            var exist = (Core.PrimaryEntities.SmartCity.ClientSite)validationRepository.GetFullItemById(model.ParentEntityID,
                 "ClientSite", typeof(Core.PrimaryEntities.SmartCity.ClientSite));

            return exist != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        /// <summary>
        /// Matches the two-argument Must overload, the entity and the ChildEntityID value, but
        /// ignores both.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        #region IsSatisfiedby
        /// <summary>
        /// Returns the combined result of the rules above. If the When condition is false, the
        /// result is empty.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
        #endregion

    }
}
