/*
 * Checks a Connection entity before it links a SignatoryInformation parent to a File child. The
 * constructor registers six independent Must rules inside one When block, and each rule calls one
 * private predicate. Three predicates query the repository, one reads the security context and two
 * compare fields of the Connection. A failing predicate adds its own message. Callers go through
 * IsSatisfiedby, which runs all registered rules against the entity and returns every failure
 * together rather than stopping at the first.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public class FileOfSignatoryInformation : IFileOfSignatoryInformation
    {

        /// <summary>
        /// Source of the three existence lookups: one for the link itself and one for each side of
        /// it.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        /// <summary>
        /// Only its UserId is read, to decide whether a user is signed in.
        /// </summary>
        private readonly SecurityContext siteToken;

        public FileOfSignatoryInformation(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Rules run only when the runtime type is exactly Connection.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // ParentEntityID is only where the error is attached; the check reads the security
                // context.
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Continue)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

                // These rules read the parent and child fields of the link.
                RuleFor(model => ((Connection)model).ParentEntityID)
                     .Cascade(CascadeMode.Continue)
                     .Must(IsConnectionAlreadyExist)
                     .WithMessage("Connection already exists");

                RuleFor(model => ((Connection)model).ParentEntityID)
                     .Cascade(CascadeMode.Continue)
                     .Must(IsParentChildNameValid)
                     .WithMessage("ParentName or ChildName is invalid for this Tag");

                // Selects the Connection itself, so the one-argument predicates below receive it
                // directly.
                RuleFor(model => ((Connection)model))
                     .Cascade(CascadeMode.Continue)
                     .Must(NotSameId)
                     .WithMessage("Parent and child id are same");

                RuleFor(model => ((Connection)model))
                     .Cascade(CascadeMode.Continue)
                     .Must(FileExist)
                     .WithMessage("There is no file for this child id");

                RuleFor(model => ((Connection)model))
                     .Cascade(CascadeMode.Continue)
                     .Must(SignatoryInformationExist)
                     .WithMessage("There is no file for this parent id");
            });




        }

        /// <summary>
        /// The two-argument form gets the root entity as arg1 and the selected ParentEntityID as
        /// arg2; arg2 is ignored because both names are read from the entity.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // Both names must match exactly and case-sensitively, so "file" fails, and so does a
            // swapped pair such as parent "File" with child "SignatoryInformation".
            return connection.ParentEntityName == "SignatoryInformation" && connection.ChildEntityName == "File";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // Negated so the rule passes only when the repository reports no link with the same
            // four values; an identical stored link makes the call return true, which fails the
            // rule.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // Plain string comparison, so parent "7" with child "7" fails while "7" with "07"
            // passes.
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Ignores both arguments; the result depends only on whether the security context
            // carries a UserId.
            return siteToken.UserId != null ? true : false;
        }
        private bool FileExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;

            // The lookup yields null when no File has this id, and the next line turns that into a
            // failure.
            File file = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));

            return file == null ? false : true;
        }
        private bool SignatoryInformationExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;

            // Same lookup as FileExist, but keyed by the parent id and the SignatoryInformation
            // type.
            SignatoryInformation signatoryInformation = (SignatoryInformation)validationRepository.GetFullItemById(connection.ParentEntityID, "SignatoryInformation", typeof(SignatoryInformation));

            return signatoryInformation == null ? false : true;
        }

        /// <summary>
        /// Entry point for callers; runs every rule registered in the constructor and returns all
        /// collected failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
