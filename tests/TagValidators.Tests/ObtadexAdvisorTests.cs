/*
 * Tests OBTADEX validators: link validators with their own parent and child kinds, the advisor,
 * SLN product, workflow document, planning survey and advisor planning records, and a set of typed
 * records checked with no signed-in user. All of them run without a tag except the
 * customer-of-advisor link. Helpers build records that pass as a baseline, so each row changes one
 * thing and expects the exact, ordered failures. Store contents are passed as trailing records,
 * which matters wherever a rule looks up a user, a parent, a child or an earlier record.
 */
using System;
using System.Linq;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.Entity;
using Xunit;
using AdvisorDenormalized = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX.AdvisorDenormalized;
using AdvisorLicense = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX.AdvisorLicense;
using CustomerResource = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX.CustomerResource;

namespace TagValidators.Tests
{
    /// <summary>OBTADEX advisors, products, applications, surveys and meetings.</summary>
    public class ObtadexAdvisorTests
    {
        /// <summary>
        /// Fills the id fields of plannings and baskets in the hyphenated GUID layout, unlike
        /// "f-1", which the workflow document test shows failing a GUID check.
        /// </summary>
        private const string Id = "3f2504e0-4f89-11d3-9a0c-0305e82c3301";

        /// <summary>
        /// Passing null as userId is how the tests trigger the not-logged-in rule, and the params
        /// records become the store's contents.
        /// </summary>
        private static string[] Check(string validator, EntityBase record, string userId = "u1", params EntityBase[] store)
        {
            return Host.Check(null, validator, record, Host.Store(store), userId);
        }

        [Fact]
        public void AnAdvisorsCustomerLinkAndTheAdvisorRecordAreCheckedAsTheHostBuildsThem()
        {
            var people = new EntityBase[] { new Person { ItemId = "adv" }, new Person { ItemId = "cus" } };
            // Both ends are Person records here. The second check names a child id "gone" that is
            // not saved and yields only the missing-child failure, with an empty property name.
            Assert.Empty(Host.Check("Customer-Of-Advisor", "CustomerOfAdvisor", Host.Link("Person", "adv", "Person", "cus"), Host.Store(people), "u1"));
            Assert.Equal(new[] { ": Child does not exist with given ChildId" },
                Host.Check("Customer-Of-Advisor", "CustomerOfAdvisor", Host.Link("Person", "adv", "Person", "gone"), Host.Store(people), "u1"));

            var advisor = new Person
            {
                Salutation = "Mr", FirstName = "Ann", LastName = "Lee", MarketName = "DE", CustomerId = "C-1",
                Email = "ann@example.com", PhoneNumber = "+49 30 1234"
            };
            // The advisor has no ItemId and the store is empty, so the advisor rule needs neither.
            // Changing only the email to "ann@" yields the single email failure.
            Assert.Empty(Check("IsAAdvisor", advisor));
            advisor.Email = "ann@";
            Assert.Equal(new[] { "Email: ERR_MSG_EMAIL" }, Check("IsAAdvisor", advisor));
        }

        [Theory]
        [InlineData("AdvisorDenormalizedOfAdvisor", typeof(Person), typeof(AdvisorDenormalized))]
        [InlineData("AdvisorLicenseOfSnProductLicense", typeof(SnProductLicense), typeof(AdvisorLicense))]
        [InlineData("AdvisoryResourceOfCategory", typeof(Category), typeof(AdvisoryResource))]
        [InlineData("CategoryOfSLNProduct", typeof(SLNProduct), typeof(Category))]
        [InlineData("CoverageScopeOfSLNProduct", typeof(SLNProduct), typeof(CoverageScope))]
        [InlineData("FileOfSnApplicationBasket", typeof(SnApplicationBasket), typeof(File))]
        [InlineData("FileOfSnProductWorkflowDocument", typeof(SnProductWorkflowDocument), typeof(File))]
        [InlineData("FileOfSnProductWorkflowPath", typeof(SnProductWorkflowPath), typeof(File))]
        [InlineData("KeyBenefitOfSLNProduct", typeof(SLNProduct), typeof(KeyBenefit))]
        [InlineData("PartnerOfSLNProduct", typeof(SLNProduct), typeof(Partner))]
        [InlineData("ProductSharedDataOfSLNProduct", typeof(SLNProduct), typeof(ProductSharedData))]
        [InlineData("ResourceOfSLNProduct", typeof(SLNProduct), typeof(Resource))]
        [InlineData("SnApplicationBasketOfSnApplication", typeof(SnApplication), typeof(SnApplicationBasket))]
        [InlineData("SnPWDocumentOfSnPWPath", typeof(SnProductWorkflowPath), typeof(SnProductWorkflowDocument))]
        [InlineData("SnProductLicenseOfCategory", typeof(Category), typeof(SnProductLicense))]
        [InlineData("SnProductWorkflowPathOfSnApplication", typeof(SnApplication), typeof(SnProductWorkflowPath))]
        [InlineData("TagOfSLNProduct", typeof(SLNProduct), typeof(Tag))]
        [InlineData("WorkflowDocumentOfProductResource", typeof(Resource), typeof(WorkflowDocument))]
        [InlineData("WorkflowPathDefinedOfSnProductWorkflowPath", typeof(SnProductWorkflowPath), typeof(WorkflowPathDefined))]
        public void ALinkNeedsItsOwnParentAndChildKindsSavedAndASignedInUser(string validator, Type parentType, Type childType)
        {
            // Parent and child are saved under "p1" and "c1", and the link names their class
            // names.
            var parent = Host.Record(parentType, "p1");
            var child = Host.Record(childType, "c1");
            var link = Host.Link(parentType.Name, "p1", childType.Name, "c1");
            Assert.Empty(Check(validator, link, "u1", parent, child));
            // With a null user and a store holding only the child plus an identical earlier link,
            // three failures come in this order: login, the duplicate under ParentEntityID, then
            // the missing parent.
            Assert.Equal(new[] { ": You are not LoggedIn user", "ParentEntityID: Connection already exists", ": Parent does not exist with given ParentId" },
                Check(validator, link, null, child, Host.Link(parentType.Name, "p1", childType.Name, "c1")));
            // Naming the parent class for the child breaks the name rule, and the child lookup
            // under "c9" fails too. The parent is saved, so no parent failure appears.
            Assert.Equal(new[] { "ParentEntityID: ParentName or ChildName is invalid for this Tag", ": Child does not exist with given ChildId" },
                Check(validator, Host.Link(parentType.Name, "p1", parentType.Name, "c9"), "u1", parent, child));
        }

        private static SLNProduct Product()
        {
            // Every string property is set to "x" so no required rule fires. The flag and the
            // civil-protection minimum 1 below the maximum 2 hold values that let the baseline
            // pass.
            var product = new SLNProduct { IsWaiverWaitingPeriodHospitalStay = true, InsuredCivilProtectionMin = 1, InsuredCivilProtectionMax = 2 };
            foreach (var property in typeof(SLNProduct).GetProperties().Where(p => p.PropertyType == typeof(string)))
                property.SetValue(product, "x");
            return product;
        }

        /// <summary>The rules of IsASLNProduct.BuildRules.cs are registered by the constructor in IsASLNProduct.cs.</summary>
        [Theory]
        [InlineData("ACName", 250, null)]
        [InlineData("ProvinceRegionPeople", 0, null)]
        [InlineData("ACName", 251, "ACName: Payment Amount must not exceed 250")]
        [InlineData("AdvisoryInsightType", -1, "AdvisoryInsightType: ERR_MSG_REQUIRED")]
        [InlineData("VehicleType", 0, "VehicleType: ERR_MSG_REQUIRED")]
        public void AnSlnProductsTextsAreRequiredAndBoundedByTheSearchCriteriaLimit(string property, int length, string failure)
        {
            var product = Product();
            // A negative length sets null; otherwise the property gets that many 'x' characters.
            // Worked rows: ACName passes at 250 and fails at 251. An empty ProvinceRegionPeople
            // passes, so it is not required, while an empty VehicleType and a null
            // AdvisoryInsightType fail as required.
            typeof(SLNProduct).GetProperty(property).SetValue(product, length < 0 ? null : new string('x', length));
            Assert.Equal(failure == null ? new string[0] : new[] { failure }, Check("IsASLNProduct", product));
        }

        [Theory]
        [InlineData(null, null, new string[0])]
        [InlineData("DocumentName", "", new[] { "DocumentName: ERR_MSG_REQUIRED" })]
        [InlineData("DocumentUrl", "not a url", new[] { "DocumentUrl: ERR_MSG_SITE_URL" })]
        [InlineData("StorageFileId", "f-1", new[] { "StorageFileId: ERR_MSG_GUID_STRING" })]
        public void AWorkflowDocumentIsCheckedByItsOwnRules(string property, string value, string[] failures)
        {
            // DocumentUrl and StorageFileId are left unset and the document still passes, so their
            // format rules apply only when a value is given.
            var document = new WorkflowDocument
            {
                DocumentName = "Form", DocumentSource = "Upload", MarketName = "DE", FormType = "A", Category = "Life", SubCategory = "Term"
            };
            if (property != null) typeof(WorkflowDocument).GetProperty(property).SetValue(document, value);
            Assert.Equal(failures, Check("IsAWorkflowDocument", document));
        }

        private static SnPlanning Planning(string property = null, double value = 0)
        {
            var planning = new SnPlanning { ItemId = "s1", PlanName = "Retire", Curator = "u1", PersonId = Id, SurveyType = "Pension" };
            // Every double answer is set to NaN, which the survey rules must treat as unanswered
            // since this baseline passes. The one answer under test is then set to its value.
            foreach (var unanswered in typeof(SnPlanning).GetProperties().Where(p => p.PropertyType == typeof(double)))
                unanswered.SetValue(planning, double.NaN);
            if (property != null) typeof(SnPlanning).GetProperty(property).SetValue(planning, value);
            return planning;
        }

        [Theory]
        [InlineData(null, 0, new string[0])]
        [InlineData("FinSecVehicleMaturityLen", 12, new string[0])]
        [InlineData("HouseFinHomeLoanDuration", 2.5, new[] { "HouseFinHomeLoanDuration: ERR_MSG_INT" })]
        [InlineData("PenSecRetireAge", 200, new[] { "PenSecRetireAge: ERR_MSG_MAX_ONE_FIFTY" })]
        [InlineData("PenSecRetireDuration", 10, new[] { "PenSecRetireDuration: ERR_MSG_MIN_TWENTY" })]
        [InlineData("PenSecMonthlyIncome", -1, new[] { "PenSecMonthlyIncome: ERR_MSG_MINIMUM_VALUE_ZERO" })]
        public void APlanningSurveysAnswersAreCheckedOnlyWhenGiven(string property, double value, string[] failures)
        {
            // The store holds user "u1", matching the baseline Curator. Worked rows: 12 passes,
            // 2.5 fails as not whole, 200 is over the 150 maximum, 10 is under the 20 minimum, and
            // -1 is under zero.
            Assert.Equal(failures, Check("IsASnSurvey", Planning(property, value), "u1", new User { ItemId = "u1" }));
        }

        [Fact]
        public void APlanningsNameIsItsOwnAndItsCuratorASavedUser()
        {
            var user = new User { ItemId = "u1" };
            var other = new SnPlanning { ItemId = "s2", PlanName = "Retire" };
            // A saved planning with the same ItemId "s1" and the same name is not a clash, so the
            // name rule compares only against other records.
            Assert.Empty(Check("IsASnSurvey", Planning(), "u1", user, Planning()));
            // Here the store holds only "s2" with the same PlanName and no user, so both the name
            // clash and the missing curator are reported, name first.
            Assert.Equal(new[] { "PlanName: Plan name already exists", "Curator: Curator does not exist" },
                Check("IsASnSurvey", Planning(), "u1", other));
            // A bare SnSurvey yields no failures, even with an empty store.
            Assert.Empty(Check("IsASnSurvey", new SnSurvey(), "u1"));
        }

        [Theory]
        [InlineData("IsAAdvisorPlanning", null, 1, new[] { "AdvisorName: ERR_MSG_REQUIRED" })]
        [InlineData("IsABranchManagerPlanning", null, 1, new string[0])]
        [InlineData("IsAAdvisorPlanning", "Ann Lee", 0, new[] { "MeetingNo: ERR_MSG_POSITIVE_NUMBER" })]
        [InlineData("IsABranchManagerPlanning", "Ann", 0, new[] { "AdvisorName: ERR_MSG_MIN_LENGTH_FOUR", "MeetingNo: ERR_MSG_POSITIVE_NUMBER" })]
        public void AdvisorPlanningNeedsTheAdvisorWhileBranchManagerPlanningMayLeaveHimOut(string validator, string advisorName, int meetings, string[] failures)
        {
            // Only AdvisorName and MeetingNo vary; the other counts are 1 and both ids use Id.
            var planning = new SnPlanning
            {
                Month = "May", AdvisorName = advisorName, AdvisorId = Id, BranchName = "Berlin", BranchId = Id,
                MeetingNo = meetings, PFA = 1, ContractNo = 1, Unit = 1, MeetingNoResult = 1, PFAResult = 1, ContractNoResult = 1, UnitResult = 1
            };
            // Worked rows: a null name fails only for advisor planning. "Ann", three characters
            // long, fails the branch manager's four-character minimum. A MeetingNo of 0 fails as
            // not positive for both validators.
            Assert.Equal(failures, Check(validator, planning));
        }

        /// <summary>
        /// Each row runs with a null user. Five validators report the login failure first, under a
        /// property of their own, and some add field failures after it; the promotion reports no
        /// login failure at all, only PersonMaxAge 65.5 as not whole.
        /// </summary>
        public static TheoryData<string, EntityBase, string[]> Records => new TheoryData<string, EntityBase, string[]>
        {
            { "IsATag", new Tag { Name = "t" }, new[] { "Name: You are not logged in user" } },
            { "IsASLSNCategory", new Category { Parent = "a", Child = "b" }, new[] { "Parent: You are not logged in user" } },
            { "IsASnApplicationBasket", new SnApplicationBasket { SnApplicationId = "a-1", CategoryId = Id, Category = "c", SubCategory = "s" },
                new[] { "SnApplicationId: You are not LoggedIn user", "SnApplicationId: ERR_MSG_REQUIRED" } },
            { "IsAMeetingRecord", new CustomerResource { Name = "n" }, new[] { "Name: You are not logged in user", "IsMeetingRecord: MUST_BE_TRUE" } },
            { "IsASnApplication", new SnApplication { Title = "Life cover", Customer = "Bo", CustomerId = "c-1", AdvisorName = "Ann", Status = "NEW" },
                new[] { "ItemId: You are not logged in user", "CustomerId: ERR_MSG_REQUIRED" } },
            { "IsASnAdvisorPromotion", new SNAdvisorPromotion { Name = "Spring", Description = "Offer", StartDate = DateTime.Today, EndDate = DateTime.Today, Priority = "1", PersonMinAge = 18, PersonMaxAge = 65.5 },
                new[] { "PersonMaxAge: ERR_MSG_INT" } }
        };

        [Theory]
        [MemberData(nameof(Records))]
        public void TypedRecordsAreCheckedForASignedInUserAndTheirFields(string validator, EntityBase record, string[] failures)
        {
            Assert.Equal(failures, Check(validator, record, null));
        }
    }
}
