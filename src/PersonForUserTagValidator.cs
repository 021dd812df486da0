/*
 * Checks a Connection that links a User (parent) to a Person (child) under the "Person-For-User"
 * tag, for an entity of exactly the Connection type. Each of the three constructor rules reads the
 * repository and the injected security context when validation runs. Together they require that
 * the user is the logged-in one, that the logged-in user created the person, and that neither side
 * is already linked with that tag. IsSatisfiedby runs the rules through Validate and returns every
 * failure.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using System;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class PersonForUserTagValidator : ITagSpecificValidator
    {
        //Add the dependency through "Constructor Injection" to use Repository or any dependency defined in Host.Configuration
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public PersonForUserTagValidator(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            //A specific model type PersonForUserTagValidator is Designed, Among multiple simillar-type components
            When(model => model.GetType() == typeof(Dalsalix.Zalvalor.Entity.Connection),
                () =>
                {
                    RuleFor(model => ((Connection)model).ParentEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeAnExistingAndLoggedInUser)
                        .WithMessage("User must Be An Existing And LoggedIn User");

                    RuleFor(model => ((Connection)model).ChildEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeAnExistingPerson)
                        .WithMessage("Person must exist and created by LoggedIn in user");

                    RuleFor(model => ((Connection)model).ChildEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeOneToOne)
                        .WithMessage("One user should be connected with one person with tag \"Person-For-User\" ");

                });
        }
        private bool BeAnExistingAndLoggedInUser(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var user = (User)validationRepository.GetFullItemById(connection.ParentEntityID, "User", typeof(User));
            // ItemId must equal the security context's user id, so a connection can be made only
            // from the caller's own User record. A user id that loads nothing fails before the
            // comparison.
            return user != null && user.ItemId.Equals(siteToken.UserId);
        }
        private bool BeAnExistingPerson(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var person = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
            return person != null && person.CreatedBy.Equals(siteToken.UserId);
        }

        /// <summary>
        /// The first check asks whether the person already has a User parent with the tag, and the
        /// second whether the user already has any Person child with it; either one blocks the new
        /// link. Example: if user U is already linked to person P1, adding U to P2 fails on the
        /// second check, and sending U to P1 again fails on both.
        /// </summary>
        private bool BeOneToOne(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var isPersonAlreadyConnectedWithOtherUser = validationRepository.HasAParent("Person", connection.ChildEntityID, "User", new[] { "Person-For-User" });
            var isUserAlreadyConnectedWithOtherPerson = validationRepository.GetChildren("User", connection.ParentEntityID, "Person", new[] { "Person-For-User" }, typeof(Connection)).Any();
            return !isPersonAlreadyConnectedWithOtherUser && !isUserAlreadyConnectedWithOtherPerson;
        }

        //Any External call of Validator instance by Client code will execute this function
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
