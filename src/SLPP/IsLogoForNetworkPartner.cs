/*
 * Checks that a Connection links an existing NetworkPartner parent to an existing File child. Both
 * rules sit inside a When block, so they run only if the entity's runtime type is exactly
 * Connection, and any other entity passes with no errors. IsSatisfiedby runs both rules through
 * base.Validate, and each rule loads its endpoint from the repository by id.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    public class IsLogoForNetworkPartner : ITagSpecificValidator
    {


        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public IsLogoForNetworkPartner(IValidationRepository validationRepository,
                ISimpleLogger ecapLogger, SecurityContext siteToken)
        {

            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;


            // GetType equality rather than an is check, so a subclass of Connection skips both
            // rules.
            When(model => model.GetType() == typeof(Connection), () =>
             {
              
                 // Both rules select ParentEntityID, so their messages report that property even
                 // when the child is what is missing.
                 RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                          .Must(IsExistNetworkPartner).WithMessage("NetworkParter does not exist");


                 RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                          .Must(IsExistFile).WithMessage("File does not exist");

             });

        }

        /// <summary>
        /// Ignores the selected ParentEntityID value in arg and looks up ChildEntityID as a File; a
        /// null result fails the rule.
        /// </summary>
        private bool IsExistFile(EntityBase arg1, string arg)
        {
            var connection = arg1 as Connection;

            var file = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService.File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService.File));

            return (file != null);

        }

        

        private bool IsExistNetworkPartner(EntityBase arg1, string arg)
        {
            var connection = arg1 as Connection;

            // Looks up ParentEntityID as a NetworkPartner; null means the parent is absent.
            var networkPartner = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA.NetworkPartner)validationRepository.GetFullItemById(connection.ParentEntityID, "NetworkPartner", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA.NetworkPartner));

            return (networkPartner != null);

        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
