/*
 * Validates a NetworkPartner when its runtime type is exactly NetworkPartner, and other entities
 * get an empty, valid result. Two rules compare NumberOfCustomers and TotalProductionInCHF with
 * the copy stored under the same ItemId, so those values must stay as they are. Three more rules
 * require Name, Description and Logo to be non-empty. IsSatisfiedby runs them all via
 * base.Validate, and the two comparison rules each make their own repository load.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    public class IsNetworkPartner : ITagSpecificValidator
    {

  
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public IsNetworkPartner(IValidationRepository validationRepository,
                ISimpleLogger ecapLogger, SecurityContext siteToken)
        {

            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // Exact type match, so subclasses of NetworkPartner are not validated here.
            When(model => model.GetType() == typeof(NetworkPartner), () =>
            {
                RuleFor(model => ((NetworkPartner)model).NumberOfCustomers).Cascade(CascadeMode.StopOnFirstFailure)
                                          .
                                          Must(IsChangeNumberOfCustomer).WithMessage("Number of customer should not be changed.");

                RuleFor(model => ((NetworkPartner)model).TotalProductionInCHF).Cascade(CascadeMode.StopOnFirstFailure)
                                        .
                                        Must(IsChangeTotalProduction).WithMessage("Total Production should not be changed.");

                RuleFor(model => ((NetworkPartner)model).Name).Cascade(CascadeMode.StopOnFirstFailure)
                                        .
                                       Must(IsNetworkPartnerNameValid).WithMessage("Name should not be Empty");

                RuleFor(model => ((NetworkPartner)model).Description).Cascade(CascadeMode.StopOnFirstFailure)
                                       .
                                     Must(IsDescriptionValid).WithMessage("Description should not be Empty");

                RuleFor(model => ((NetworkPartner)model).Logo).Cascade(CascadeMode.StopOnFirstFailure)
                                       .
                                      Must(IsLogoValid).WithMessage("Logo should not be Empty");

            });

        }

        /// <summary>
        /// Passes when the submitted value equals the stored one, using exact double equality:
        /// stored 1500.0 with submitted 1500.0 passes, and 1500.01 fails.
        /// </summary>
        private bool IsChangeTotalProduction(EntityBase arg1, double arg)
        {
            var networkPartner = arg1 as NetworkPartner;
            // Relies on a stored NetworkPartner existing under ItemId; the fetched copy is the
            // baseline for the comparison.
            var dbnetworkPartner = (NetworkPartner)validationRepository.GetFullItemById(networkPartner.ItemId, "NetworkPartner", typeof(NetworkPartner));

            return (dbnetworkPartner.TotalProductionInCHF == arg);

        }

        /// <summary>
        /// Same pattern for an int: stored 12 with submitted 12 passes, and 13 fails with the
        /// not-changed message.
        /// </summary>
        private bool IsChangeNumberOfCustomer(EntityBase arg1, int arg)
        {
            var networkPartner = arg1 as NetworkPartner;
            var dbnetworkPartner = (NetworkPartner)validationRepository.GetFullItemById(networkPartner.ItemId, "NetworkPartner", typeof(NetworkPartner));

            return (dbnetworkPartner.NumberOfCustomers == arg);

        }

        /// <summary>
        /// Null and "" fail, but whitespace such as " " passes, since IsNullOrEmpty does not trim.
        /// </summary>
        private bool IsLogoValid(string arg)
        {
            return (!string.IsNullOrEmpty(arg));
        }

        private bool IsDescriptionValid(string arg)
        {
            return (!string.IsNullOrEmpty(arg));
        }

        /// <summary>
        /// Shares the Logo and Description test: only null or zero-length names are rejected.
        /// </summary>
        private bool IsNetworkPartnerNameValid(string arg)
        {
            return (!string.IsNullOrEmpty(arg));
        }

 

        /// <summary>
        /// Errors from every failed rule are collected in the returned result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
