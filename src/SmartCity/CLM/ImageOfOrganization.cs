/*
 * Checks a Connection whose parent id must resolve to a Client and whose child id must resolve to
 * a File. The constructor registers three independent rules: a logged-in check against the
 * security context and two repository lookups, one for each end of the connection. Validate,
 * called through IsSatisfiedby, runs every rule, so a missing Client and a missing File each add
 * their own message to the same result.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.Infrastructure;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators;
using FluentValidation;
using FluentValidation.Results;
 
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class ImageOfOrganization : ITagSpecificValidator<Connection>
    {
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        private readonly SecurityContext siteToken;
 
        /// <summary>
        /// The injected repository and context are kept so that the predicates can use them later;
        /// the rules run only when IsSatisfiedby calls Validate.
        /// </summary>
        public ImageOfOrganization(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The rule is attached to ChildEntityID so that Must hands over the root Connection,
            // but IsLoginUser looks only at the security context.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no organization for this parent id (ImageOfOrganization)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no image for this child id (ImageOfOrganization)");

        }
 
 
        private bool ParentExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            // The organization check looks the id up under the "Client" type name; a null result
            // fails the rule.
            var Client = (Client)validationRepository.GetFullItemById(connectionEntity.ParentEntityID, "Client", typeof(Client));
            return Client != null;
             
             
         }
 
         private bool ChildExist(EntityBase arg1)
         {     
             var connectionEntity = arg1 as Connection;
             // The image check expects the child id to be a stored File item, and a null result
             // fails the rule.
             var File = (File)validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "File", typeof(File));
             return File != null;
             
         }
 
         private bool NotSameId(EntityBase arg1)
         {
             var connectionEntity = arg1 as Connection;
             return connectionEntity.ParentEntityID != connectionEntity.ChildEntityID;
         }
         
         /// <summary>
         /// True whenever the context carries a non-null UserId; an empty-string id still passes.
         /// </summary>
         private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
 
 
        /// <summary>
        /// Returns the outcome of every rule registered in the constructor, with all failures
        /// collected together.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return this.Validate(entity);
        }
    }
}
