/*
 * Checks a Connection that links a scene to a camera. The parent id must name a Scene tagged
 * Is-Valid-Scene and the child id a Camera tagged Is-Valid-Camera, each fetched by id from the
 * validation repository. Both rules are set up in the constructor's When block and run by Validate
 * from IsSatisfiedby. They are independent, so both Invalid Scene and Invalid Camera can appear in
 * one result.
 */
using FluentValidation;
using FluentValidation.Results;
using System.Linq;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidCameraOfScene : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidCameraOfScene(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Only an entity whose runtime type is exactly Connection gets these rules, so the
            // (Connection) casts below cannot fail.
            this.When(model => (model.GetType() == typeof(Connection)), () =>
            {
                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ParentEntityID), CascadeMode.StopOnFirstFailure)
                        , this.IsParentExists), "Invalid Scene");

                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ChildEntityID), CascadeMode.StopOnFirstFailure)
                        , this.IsChildExits), "Invalid Camera");
            });
        }

        private bool IsParentExists(string parentEntityID)
        {
            var entity = (Scene)this.validationRepository.GetFullItemById(parentEntityID, "Scene", typeof(Scene));
            return (entity != null) && entity.Tags != null && entity.Tags.Contains("Is-Valid-Scene");
        }

        private bool IsChildExits(string childEntityID)
        {
            // A Camera that is found but has null Tags or lacks Is-Valid-Camera counts as invalid,
            // the same as a missing item. An item of another type makes the cast throw.
            var entity = (Camera)this.validationRepository.GetFullItemById(childEntityID, "Camera", typeof(Camera));
            return (entity != null) && entity.Tags != null && entity.Tags.Contains("Is-Valid-Camera");
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
