/*
 * Stops callers in the "nwp_user" or "customer_user" roles from setting RequestStatus on a
 * CreditRequest. The constructor registers one rule for entities whose runtime type is exactly
 * CreditRequest. The rule reads RequestStatus through an expression tree, and isPropertyValid
 * decides the outcome from the roles in the security context. IsSatisfiedby runs the rule through
 * Validate.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
    using Dalsalix.Zalvalor.Infrastructure;

    using FluentValidation;
    using System.Linq.Expressions;
    using System;

    public class SAAPurchaseOfferRequest : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly IValidationRepository validationRepository;

        public SAAPurchaseOfferRequest(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.zalvalorLogger = zalvalorLogger;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(CreditRequest), () =>
            {
                // Builds by hand the lambda model => ((CreditRequest)model).RequestStatus,
                // reaching the property through its getter method. This lets the rule read
                // RequestStatus from an EntityBase.
                var parameter = Expression.Parameter(typeof(EntityBase), "model");
                RuleFor(Expression.Lambda<Func<EntityBase, string>>(Expression.Property(Expression.Convert(parameter, typeof(CreditRequest)), typeof(CreditRequest).GetMethod("get_RequestStatus")), parameter)).
                            Cascade(CascadeMode.StopOnFirstFailure).Must(isPropertyValid).WithMessage("You are not suppose to set RequestStatus property");

            });
        }

        private bool isPropertyValid(EntityBase arg1, string requestStatus)
        {
            // For a caller with roles {"customer_user"}, a null or empty status passes and
            // "Approved" fails. A caller with neither role passes whatever the value.
            if (Array.IndexOf(siteToken.Roles, "nwp_user") > -1 || Array.IndexOf(siteToken.Roles, "customer_user") > -1)
                return string.IsNullOrEmpty(requestStatus) ? true : false;
            else
                return true;
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
