/*
 * Checks a Connection that links a Shipment (ParentEntityID) to a File (ChildEntityID). Validate
 * runs three rules from the constructor: a non-null user id on the security context, a Shipment
 * lookup for the parent id and a File lookup for the child id, both through the validation
 * repository. The lookups do not depend on the login check, because each rule stops only its own
 * single-step chain, so a failing call can report up to three messages together.
 */
using FluentValidation;
 using Newtonsoft.Json;
 using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
 using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
 using Dalsalix.Zalvalor.DataDefination.TagValidators;
 using Dalsalix.Zalvalor.Entity;
 using Dalsalix.Zalvalor.Infrastructure;
 using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
 using Dalsalix.Zalvalor.TagValidator;
 
 namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
 {
     public class FileOfShipment : ITagSpecificValidator<Connection>
     {
         private readonly ISimpleLogger ecapLogger;
         private readonly IValidationRepository validationRepository;
         private readonly SecurityContext siteToken;
 
         /// <summary>
         /// The fields must be set before any Validate call, since the predicates that the RuleFor
         /// calls register read the repository and context at that point.
         /// </summary>
         public FileOfShipment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
         {
             this.validationRepository = validationRepository;
             this.ecapLogger = ecapLogger;
             this.siteToken = siteToken;
 
             // ChildEntityID is only the property this rule is attached to; the check itself reads
             // nothing from the connection.
             RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
             RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no File for this parent id(File-Of-Shipment)");
             RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no Shipment for this child id(File-Of-Shipment)");
 
         }
 
 
         private bool ParentExist(EntityBase arg1)
         {
             var connectionEntity = arg1 as Connection;
             // A null return counts as "not found". For example, ParentEntityID "42" with no
             // Shipment stored under that id makes this return false.
             var Shipment = (Shipment)validationRepository.GetFullItemById(connectionEntity.ParentEntityID, "Shipment", typeof(Shipment));
             return Shipment != null;
 
 
         }
 
         private bool ChildExist(EntityBase arg1)
         {
             var connectionEntity = arg1 as Connection;
             // Same pattern as the parent check, but with the child id and the "File" type name.
             var File = (File)validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "File", typeof(File));
             return File != null;
 
         }
 
 
         /// <summary>
         /// Only the presence of UserId matters; its value is never compared against anything.
         /// </summary>
         private bool IsLoginUser(EntityBase arg1, string arg2)
         {
             return siteToken.UserId != null;
         }
 
 
         /// <summary>
         /// Runs all three rules and returns one result that holds every failure message.
         /// </summary>
         public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
         {
             return this.Validate(entity);
         }
     }
 }
