/*
 * Three FluentValidation validators: one for a Project, one for a ClientPlace, and one for a
 * Connection whose parent is a Project and whose child is a ClientPlace. Each constructor
 * registers its rules once, and IsSatisfiedby runs them through Validate and returns the collected
 * ValidationResult. All three apply the same login check, which reads the user id from the
 * injected SecurityContext rather than from the entity. The project and place validators require
 * text fields to be present, while the connection validator looks up both ends through
 * IValidationRepository.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.Veldedor
{
    /// <summary>
    /// Validates a Project before it is accepted, requiring a logged-in caller and eight filled
    /// site, certification and product fields.
    /// </summary>
    public class IsAProject : ITagSpecificValidator<Project>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        /// <summary>
        /// Holds the caller's security context; its UserId alone decides the login rule.
        /// </summary>
        private readonly SecurityContext _siteToken;

        public IsAProject(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;


            // The ItemId selector only gives the login check a place to attach, since IsLoginUser
            // ignores the value. Every RuleFor is a separate chain, so an anonymous caller still
            // gets the field errors below as well.
            RuleFor(model => model.ItemId)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser)
               .WithMessage("You are not LoggedIn user (IsAProject)");


            // StopOnFirstFailure works within this chain only: a null SiteId fails NotNull and
            // NotEmpty is skipped. WithMessage sets the text for NotEmpty, the validator just
            // before it, so a null value reports NotNull's default message instead.
            RuleFor(model => model.SiteId)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .NotNull()
               .NotEmpty()
               .WithMessage("Project siteId name require (IsAProject)");

            RuleFor(model => model.SiteName)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .NotNull()
               .NotEmpty()
               .WithMessage("Project site name require (IsAProject)");

            RuleFor(model => model.CertificationTypeKey)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .NotNull()
               .NotEmpty()
               .WithMessage("Project CertificationTypeKey require (IsAProject)");

            RuleFor(model => model.CertificationTypeName)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .NotNull()
               .NotEmpty()
               .WithMessage("Project CertificationTypeName require (IsAProject)");


            RuleFor(model => model.ProductCategoryKey)
            .Cascade(CascadeMode.StopOnFirstFailure)
            .NotNull()
            .NotEmpty()
            .WithMessage("Project ProductCategoryKey require (IsAProject)");

            RuleFor(model => model.ProductCategoryName)
            .Cascade(CascadeMode.StopOnFirstFailure)
            .NotNull()
            .NotEmpty()
            .WithMessage("Project ProductCategoryName require (IsAProject)");

            RuleFor(model => model.ConstructionProductId)
            .Cascade(CascadeMode.StopOnFirstFailure)
            .NotNull()
            .NotEmpty()
            .WithMessage("Project ConstructionProductId require (IsAProject)");

            RuleFor(model => model.ConstructionProductName)
           .Cascade(CascadeMode.StopOnFirstFailure)
           .NotNull()
           .NotEmpty()
           .WithMessage("Project ConstructionProductName require (IsAProject)");

        }

        /// <summary>
        /// Matches the two-argument Must overload (root entity, property value) but ignores both,
        /// so the result is the same for every entity checked with this instance.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// Runs every rule registered in the constructor and returns all failures together.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Project entity)
        {
            return Validate(entity);
        }

    }

    /// <summary>
    /// Validates a ClientPlace: a logged-in caller plus non-empty place name, client name, place
    /// type key and value, and address.
    /// </summary>
    public class IsASite : ITagSpecificValidator<ClientPlace>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public IsASite(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;


            // Same login hook as in IsAProject, attached to ItemId only so the rule has a property
            // to hang on.
            RuleFor(model => model.ItemId)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser)
               .WithMessage("You are not LoggedIn user (IsASite)");


            RuleFor(model => model.PlaceName)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .NotNull()
               .NotEmpty()
               .WithMessage("Manufacturer place name require (IsASite)");

            RuleFor(model => model.ClientName)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .NotNull()
               .NotEmpty()
               .WithMessage("Manufacturer client name require (IsASite)");

            RuleFor(model => model.PlaceTypeKey)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .NotNull()
               .NotEmpty()
               .WithMessage("Manufacturer place type require (IsASite)");


            RuleFor(model => model.PlaceTypeValue)
            .Cascade(CascadeMode.StopOnFirstFailure)
            .NotNull()
            .NotEmpty()
            .WithMessage("Manufacturer place value value require (IsASite)");


            RuleFor(model => model.Address)
            .Cascade(CascadeMode.StopOnFirstFailure)
            .NotNull()
            .NotEmpty()
            .WithMessage("Manufacturer Address require (IsASite)");

        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(ClientPlace entity)
        {
            return Validate(entity);
        }

    }

    /// <summary>
    /// Validates a Connection by requiring a logged-in caller and checking that both linked records
    /// exist.
    /// </summary>
    public class SiteOfProject : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public SiteOfProject(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;

            // The login result does not depend on ChildEntityID; the property just anchors the
            // rule.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user")

                ;


            // Selecting the whole model lets ParentExist read both ids; this chain and the child
            // check below each run, so a missing parent and a missing child are both reported.
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no Site Map for this parent id (FileOfSite)");


            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no file for this child id (FileOfSite)");

        }

        /// <summary>
        /// Loads the child id as a full "ClientPlace" item; a null result from the repository fails
        /// the rule.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var site = (ClientPlace)_validationRepository.GetFullItemById(connection.ChildEntityID, "ClientPlace", typeof(ClientPlace));
            return site != null;
        }
        /// <summary>
        /// Loads the parent id as a full "Project" item and passes only when the repository returns
        /// one.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var site = (Project)_validationRepository.GetFullItemById(connection.ParentEntityID, "Project", typeof(Project));
            return site != null;
        }

        /// <summary>
        /// Compares the two ids so that a connection whose parent and child are the same record
        /// returns false.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != (connection.ChildEntityID);
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return (!string.IsNullOrEmpty(arg));
        }

        /// <summary>
        /// Passes whenever the security context carries a non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// Returns the combined result of the login, parent and child rules for this connection.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }

    }
}
