/*
 * Checks a Connection whose ParentEntityID must resolve to a Measure and whose ChildEntityID must
 * resolve to a TechnicalFacility. The constructor registers three rules that run separately: a
 * non-null user id on the security context, then one repository lookup for each id. Validate,
 * reached through IsSatisfiedby, evaluates all three even when an earlier one fails.
 */
using FluentValidation;
 using Newtonsoft.Json;
 using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
 using Dalsalix.Zalvalor.DataDefination.TagValidators;
 using Dalsalix.Zalvalor.Entity;
 using Dalsalix.Zalvalor.Infrastructure;
 using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
 using Dalsalix.Zalvalor.TagValidator;
 
 namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.GalriDor
 {
     public class TechnicalFacilityForMeasure : ITagSpecificValidator<Connection>
     {
         private readonly ISimpleLogger ecapLogger;
         private readonly IValidationRepository validationRepository;
         private readonly SecurityContext siteToken;
 
         /// <summary>
         /// The fields are only read inside the predicates that the RuleFor calls register, and
         /// those predicates run when Validate does.
         /// </summary>
         public TechnicalFacilityForMeasure(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
         {
             this.validationRepository = validationRepository;
             this.ecapLogger = ecapLogger;
             this.siteToken = siteToken;
 
             // Attached to ChildEntityID so that Must supplies the root Connection, though
             // IsLoginUser uses neither argument.
             RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
             RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no TechnicalFacility for this parent id(TechnicalFacility-For-Measure)");
             RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no Measure for this child id(TechnicalFacility-For-Measure)");
 
         }
 
 
         private bool ParentExist(EntityBase arg1)
         {
             var connectionEntity = arg1 as Connection;
             // The parent id is looked up under "Measure", and a null result means no such
             // Measure, which fails this rule.
             var Measure = (Measure)validationRepository.GetFullItemById(connectionEntity.ParentEntityID, "Measure", typeof(Measure));
             return Measure != null;
 
 
         }
 
         private bool ChildExist(EntityBase arg1)
         {
             var connectionEntity = arg1 as Connection;
             // The child id is looked up under "TechnicalFacility". For example, a ChildEntityID
             // that resolves to nothing returns null, and the rule adds its message.
             var TechnicalFacility = (TechnicalFacility)validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "TechnicalFacility", typeof(TechnicalFacility));
             return TechnicalFacility != null;
 
         }
 
 
         /// <summary>
         /// Passes for any non-null UserId on the security context.
         /// </summary>
         private bool IsLoginUser(EntityBase arg1, string arg2)
         {
             return siteToken.UserId != null;
         }
 
 
         /// <summary>
         /// Runs all registered rules and returns their combined result.
         /// </summary>
         public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
         {                                                     
             return this.Validate(entity);
         }
     }
 }
