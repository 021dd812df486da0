/*
 * Checks a Connection entity before it is stored. The constructor registers three FluentValidation
 * rules, and IsSatisfiedby runs them through Validate. The rules read the injected SecurityContext
 * and call the repository when validation runs, not when the object is built. Each rule runs on
 * its own, so one entity can collect several failure messages. An entity of any other type gets a
 * valid result with no errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class ConnectionTagValidator : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        //Add the dependency through "Constructor Injection" to use Repository or any dependency defined in Host.Configuration
        private readonly IValidationRepository validationRepository;

        public ConnectionTagValidator(IValidationRepository validationRepository, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

           
            // The check compares exact types, so an object of a class derived from Connection
            // skips all three rules and passes.
            When(model => model.GetType() == typeof(Dalsalix.Zalvalor.Entity.Connection),
                () =>
                {                   
                    RuleFor(model => ((Connection)model).ChildEntityID)                       
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsLoginUser)
                        .WithMessage("You are not LoggedIn user");

                    RuleFor(model => ((Connection)model).ParentEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsConnectionAlreadyExist)
                        .WithMessage("Connection already exists");


                    // This rule targets the whole Connection rather than one property, so
                    // NotSameId sees both ids at once. Example: ParentEntityID "a" with
                    // ChildEntityID "a" fails with the message below, and two null ids also count
                    // as equal and fail.
                    RuleFor(model => (Connection)model)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(NotSameId)
                        .WithMessage("Parent and child id are same");

                 

                });

        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        /// <summary>
        /// Passes only when the repository reports no stored connection with the same parent name
        /// and id and the same child name and id, so sending an identical connection a second time
        /// fails; arg2 holds the ParentEntityID value and is not read.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            //using validation repository for database calls
            
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        /// <summary>
        /// Passes whenever the security context holds any user id; the ChildEntityID value in arg2
        /// is not compared with it.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId!=null;
        }
        //Any External call of Validator instance by Client code will execute this function
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }

}
