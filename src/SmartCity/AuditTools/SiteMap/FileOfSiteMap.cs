/*
 * Checks a Connection whose parent should be a SiteMap and whose child should be a File, and
 * reports any failures as a FluentValidation result. The constructor registers three rules: a
 * login check on the security context, then one repository lookup for each end of the link.
 * IsSatisfiedby is the entry point and simply runs Validate, so the rules are fixed once the
 * instance is built and keep no per-call state beyond the injected repository and security
 * context.
 */
using System.Linq.Expressions;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.SiteMap
{
    public class FileOfSiteMap : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public FileOfSiteMap(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
			_validationRepository = validationRepository;
			_ecapLogger = ecapLogger;
            _siteToken = siteToken;

            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            //Rule for Parents exist; parent of fileOfsiteMap is siteMap
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no Site Map for this parent id (FileOfSiteMap)");

            //Rule for Child exist; child of fileOfsiteMap is file
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no file for this child id (FileOfSiteMap)");


        }

        /// <summary>
        /// Loads the child ID as a "File" item; a null result passes the cast and means no such
        /// File, which fails the rule.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var fs = (File)_validationRepository.GetFullItemById(connection.ChildEntityID, "File",typeof(File));
            return fs != null;
        }
        /// <summary>
        /// Mirrors ChildExist for the parent ID; the SiteMap type is fully qualified because inside
        /// this namespace the bare name SiteMap refers to the enclosing namespace segment.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var siteMap = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.SiteMap)_validationRepository.GetFullItemById(connection.ParentEntityID, "SiteMap", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.SiteMap));
            return siteMap != null;
        }

        /// <summary>
        /// Returns true only when the parent and child IDs differ, so a connection from an entity
        /// to itself gives false.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Passes whenever the security context holds a non-null UserId; the ChildEntityID handed
        /// in as arg2 and the entity itself play no part.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// Entry point for callers: runs the rules registered in the constructor against the
        /// connection and returns the failures that Validate collects.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
