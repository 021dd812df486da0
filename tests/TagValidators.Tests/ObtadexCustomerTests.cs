/*
 * Tests the OBTADEX customer-profile validators, all called without a tag argument: the
 * loan-of-customer link, the profile links, and the loan, vehicle client, bank account,
 * retirement, employment, customer and disabled-customer records. Each record test starts from a
 * baseline that passes and changes one or two fields per row. The expected lists are exact and
 * ordered.
 */
using System;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.FinApi;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.Entity;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>The OBTADEX customer profile (customer, household, assets, loans, insurance, retirement, bank).</summary>
    public class ObtadexCustomerTests
    {

        [Fact]
        public void LoanOfCustomerLinksAPersonToALoanAndRunsEveryRuleOnAWrongLink()
        {
            // A Person "pe1" and a Loan "l1" are saved, and the link carries the Loan-Of-Customer
            // tag in its own Tags.
            var store = Host.Store(new Person { ItemId = "pe1" }, new Loan { ItemId = "l1" });
            Assert.Empty(Host.Check(null, "LoanOfCustomer", Host.Link("Person", "pe1", "Loan", "l1", "Loan-Of-Customer"), store, "u1"));
            // Reversing the link with a null user yields four failures in this order: login, the
            // name rule, the missing child, then the missing parent. The child "pe1" is not found
            // even though a Person "pe1" is saved, and the parent "l1" is not found even though a
            // Loan "l1" is saved. So the lookups use the kinds the validator expects, not the
            // names written in the link.
            Assert.Equal(new[]
            {
                ": You are not LoggedIn user", "ParentEntityID: ParentName or ChildName is invalid for this Tag",
                ": Child does not exist with given ChildId", ": Parent does not exist with given ParentId"
            }, Host.Check(null, "LoanOfCustomer", Host.Link("Loan", "l1", "Person", "pe1", "Loan-Of-Customer"), store, null));
        }

        /// <summary>
        /// Each row names a link validator with the parent and child classes it expects;
        /// HouseholdOfCustomer links a Person to another Person.
        /// </summary>
        [Theory]
        [InlineData("BankAccountOfCustomer", typeof(Person), typeof(BankAccount))]
        [InlineData("CustomerLegalInfoDenormalizedOfPerson", typeof(Person), typeof(CustomerLegalInfoDenormalized))]
        [InlineData("CustomerResourceOfBankAccount", typeof(BankAccount), typeof(CustomerResource))]
        [InlineData("CustomerResourceOfCustomer", typeof(Person), typeof(CustomerResource))]
        [InlineData("CustomerResourceOfFixedAsset", typeof(FixedAsset), typeof(CustomerResource))]
        [InlineData("CustomerResourceOfInsure", typeof(Insure), typeof(CustomerResource))]
        [InlineData("CustomerResourceOfInvestment", typeof(Investment), typeof(CustomerResource))]
        [InlineData("CustomerResourceOfLoan", typeof(Loan), typeof(CustomerResource))]
        [InlineData("CustomerResourceOfRetirement", typeof(Retirement), typeof(CustomerResource))]
        [InlineData("EducationOfCustomer", typeof(Person), typeof(Education))]
        [InlineData("EmploymentOfCustomer", typeof(Person), typeof(Employment))]
        [InlineData("EntityBasedChatOfEntity", typeof(Person), typeof(EntityBasedChat))]
        [InlineData("EntityBasedChatOfFixedAsset", typeof(FixedAsset), typeof(EntityBasedChat))]
        [InlineData("EntityBasedChatOfInsure", typeof(Insure), typeof(EntityBasedChat))]
        [InlineData("EntityBasedChatOfLoan", typeof(Loan), typeof(EntityBasedChat))]
        [InlineData("EntityBasedChatOfRetirement", typeof(Retirement), typeof(EntityBasedChat))]
        [InlineData("FinEcapBankOfUser", typeof(User), typeof(FinEcapBank))]
        [InlineData("FinancialBudgetOfCustomer", typeof(Person), typeof(FinancialBudget))]
        [InlineData("FinancialFlowOfCustomer", typeof(Person), typeof(FinancialFlow))]
        [InlineData("FixedAssetOfCustomer", typeof(Person), typeof(FixedAsset))]
        [InlineData("FixedAssetOfInsure", typeof(Insure), typeof(FixedAsset))]
        [InlineData("FixedAssetOfLiabilities", typeof(Liabilities), typeof(FixedAsset))]
        [InlineData("FixedAssetOfLoan", typeof(Loan), typeof(FixedAsset))]
        [InlineData("GoalOfCustomer", typeof(Person), typeof(Goals))]
        [InlineData("HouseholdOfCustomer", typeof(Person), typeof(Person))]
        [InlineData("InsureOfCustomer", typeof(Person), typeof(Insure))]
        [InlineData("InvestInsureOfCustomer", typeof(Person), typeof(InvestInsure))]
        [InlineData("InvestmentOfCustomer", typeof(Person), typeof(Investment))]
        [InlineData("LiabilitiesOfCustomer", typeof(Person), typeof(Liabilities))]
        [InlineData("NetworkPartnerOfCustomer", typeof(Person), typeof(NetworkPartner))]
        [InlineData("PersonIdentificationOfCustomer", typeof(Person), typeof(PersonIdentification))]
        [InlineData("RetirementOfCustomer", typeof(Person), typeof(Retirement))]
        [InlineData("ServiceCheckOfCustomer", typeof(Person), typeof(ServiceCheck))]
        public void EachProfileLinkNeedsItsOwnParentAndChildRecordsAndIsMadeOnce(string validator, Type parent, Type child)
        {
            // The link carries the tag "Any", and each row is checked three ways: with both
            // records saved, with the child missing, and with an identical link already saved.
            var link = Host.Link(parent.Name, "parent", child.Name, "child", "Any");
            Assert.Empty(Host.Check(null, validator, link, Host.Store(Host.Record(parent, "parent"), Host.Record(child, "child")), "u1"));
            // Only the child is missing, so only that failure is reported, with an empty property
            // name.
            Assert.Equal(new[] { ": Child does not exist with given ChildId" },
                Host.Check(null, validator, link, Host.Store(Host.Record(parent, "parent")), "u1"));
            // The chat of any entity reports a repeat under the child id, the others under the parent id.
            Assert.Equal(new[] { (validator == "EntityBasedChatOfEntity" ? "ChildEntityID" : "ParentEntityID") + ": Connection already exists" },
                Host.Check(null, validator, link, Host.Store(Host.Record(parent, "parent"), Host.Record(child, "child"), link), "u1"));
        }

        [Theory]
        [InlineData(double.NaN, double.NaN, null)]
        [InlineData(2.5, double.NaN, null)]
        [InlineData(double.NaN, 500, "InterestOnlyPeriod: ERR_MSG_MAXIMUM_VALUE_ONE_HUNDRED")]
        [InlineData(2.5, 12, null)]
        public void ALoansInterestOnlyPeriodIsCheckedWhenItIsGiven(double moneyFactor, double interestOnlyPeriod, string failure)
        {
            // A leasing loan whose MoneyFactor and InterestOnlyPeriod come from the row, with NaN
            // standing for not given.
            var loan = new Loan
            {
                Title = "Car", Type = "LEASING", Amount = 20000, InterestRate = 3, Term = 36, PaymentFrequency = "MONTHLY",
                StartDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2027, 1, 1),
                MoneyFactor = moneyFactor, InterestOnlyPeriod = interestOnlyPeriod
            };
            // Worked rows: both NaN pass, and a MoneyFactor of 2.5 with no period passes. A period
            // of 500 fails the maximum of 100, while 12 passes.
            Assert.Equal(failure == null ? new string[0] : new[] { failure }, Host.Check(null, "IsALoan", loan, Host.Store(), "u1"));
        }

        [Theory]
        [InlineData("+49 30 1234567", new string[0])]
        [InlineData("anna@example.com", new[] { "RepresentativePhoneNumber: ERR_MSG_INVALID_PHONE_NUMBER" })]
        [InlineData("", new[] { "RepresentativePhoneNumber: ERR_MSG_REQUIRED", "RepresentativePhoneNumber: ERR_MSG_INVALID_PHONE_NUMBER" })]
        public void AVehicleClientsRepresentativeGivesAPhoneNumberAndEveryCheckOfAFieldReports(string phone, string[] failures)
        {
            // Every other field is filled, so only the representative's phone number decides the
            // result.
            var client = new ProductOfNLIVehicle
            {
                FirstName = "Anna", LastName = "Berg", DateOfBirth = new DateTime(1980, 5, 1), Citizenship = "DE",
                RepresentativeFirstName = "Carl", RepresentativeLastName = "Berg", RepresentativeDateOfBirth = new DateTime(1950, 1, 1),
                RepresentativeStreet = "Main 1", RepresentativePostalCode = "10115", RepresentativePlace = "Berlin",
                RepresentativeEmail = "carl@example.com", RepresentativePhoneNumber = phone, PEPRelation = "NO",
                FATCAUSCoverType = "NONE", PersonalEmail = "anna@example.com", FirstTimePassword = "secret"
            };
            // An e-mail address fails only as a phone number. An empty string fails both the
            // required rule and the format rule, so the format rule still runs after the required
            // one fails.
            Assert.Equal(failures, Host.Check(null, "IsANonLifeInsureVehicleClientDetailsActivity", client, Host.Store(), "u1"));
        }

        [Theory]
        [InlineData("FinApi", null, 0, new string[0])]
        [InlineData("Manual", "DE-1", 100, new string[0])]
        [InlineData("Manual", null, 0, new[] { "Balance: ERR_MSG_MINIMUM_VALUE_ONE", "AccountNo: ERR_MSG_REQUIRED" })]
        [InlineData("manual", null, 0, new[] { "AccountType: ERR_MSG_ACC_TYPE" })]
        public void AManualBankAccountNeedsItsNumberAndBalance(string accountType, string accountNo, double balance, string[] failures)
        {
            // Worked rows: a FinApi account passes without a number or balance, and a Manual
            // account with number "DE-1" and balance 100 passes. A Manual account with neither
            // reports the balance below one before the missing number. Lowercase "manual" reports
            // only an invalid type, so the type match is case-sensitive and the Manual rules do
            // not apply.
            var account = new BankAccount { Title = "Savings", AccountType = accountType, AccountNo = accountNo, Balance = balance };
            Assert.Equal(failures, Host.Check(null, "IsABankAccount", account, Host.Store(), "u1"));
        }

        [Theory]
        [InlineData("PENSION", double.NaN, null)]
        [InlineData("PENSION_WITH_INTEREST", double.NaN, "InterestRate: ERR_MSG_REQUIRED")]
        [InlineData("ONE_TYPE_INVESTMENT_WITH_INTEREST", 30, "InterestRate: ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE")]
        [InlineData("PENSION_WITH_INTEREST", 2.5, null)]
        [InlineData("ANNUITY", double.NaN, "Type: ERR_MSG_INVALID_RETIREMENT_PLAN")]
        public void ARetirementPlanWithInterestNeedsARate(string type, double interestRate, string failure)
        {
            // Term is NaN and the other fields are fixed, so only the type and InterestRate vary.
            var retirement = new Retirement
            {
                Title = "Pension", Type = type, PensionAmount = 800, InterestRate = interestRate, Term = double.NaN,
                RetirementAge = 65, StartDate = new DateTime(2040, 1, 1), EndDate = new DateTime(2060, 1, 1)
            };
            // Worked rows: PENSION needs no rate. The two WITH_INTEREST types need one of at most
            // 25, so 30 fails and 2.5 passes. ANNUITY fails as an unknown plan type.
            Assert.Equal(failure == null ? new string[0] : new[] { failure }, Host.Check(null, "IsARetirement", retirement, Host.Store(), "u1"));
        }

        [Theory]
        [InlineData(true, null, new string[0])]
        [InlineData(false, null, new[] { "EmployedTill: ERR_MSG_REQUIRED" })]
        [InlineData(false, "2020-01-01", new string[0])]
        public void AnEndedEmploymentNeedsItsEndDate(bool stillWorking, string employedTill, string[] failures)
        {
            // EmployedTill is parsed from the row or left null.
            var employment = new Employment
            {
                Designation = "Engineer", Industry = "IT", CompanyName = "Acme", Type = "FULL_TIME", IsStillWorking = stillWorking,
                EmployedSince = new DateTime(2010, 1, 1), EmployedTill = employedTill == null ? (DateTime?)null : DateTime.Parse(employedTill)
            };
            // A current job needs no end date. An ended job without EmployedTill fails as
            // required, and with an end date it passes.
            Assert.Equal(failures, Host.Check(null, "IsAEmployment", employment, Host.Store(), "u1"));
        }

        [Theory]
        [InlineData("u1", "1980-05-01", new string[0])]
        [InlineData(" ", "1980-05-01", new[] { "FirstName: You are not LoggedIn user" })]
        [InlineData("u1", "2999-01-01", new[] { "DateOfBirth: ERR_MSG_INVALID_DATEOFBIRTH" })]
        public void ACustomerIsEnteredBySomeoneSignedInAndBornAlready(string userId, string dateOfBirth, string[] failures)
        {
            // Only the user id and the date of birth vary per row.
            var customer = new Person
            {
                CustomerId = "C-1", Salutation = "MRS", Sex = "F", DateOfBirth = DateTime.Parse(dateOfBirth), FirstName = "Anna",
                LastName = "Berg", PhoneNumber = "+4930123456", Email = "anna@example.com", MarketName = "DE", Nationality = "DE"
            };
            // A user id of a single space counts as not signed in and is reported under FirstName.
            // A birth date in the year 2999 fails as invalid.
            Assert.Equal(failures, Host.Check(null, "IsACustomer", customer, Host.Store(), userId));
        }

        [Theory]
        [InlineData(new[] { "Is-A-Disabled-Customer" }, true, new string[0])]
        [InlineData(new[] { "Is-A-Disabled-Customer", "Is-A-Customer" }, true, new[] { "Tags: Cannot contain Is-A-Customer Tag" })]
        [InlineData(new[] { "Is-A-Disabled-Customer" }, false, new[] { ": Person with the ItemId must exist" })]
        public void ADisabledCustomerIsASavedPersonNoLongerTaggedAsCustomer(string[] tags, bool saved, string[] failures)
        {
            // The same id is used for the checked person and, when saved is true, for the Person
            // put in the store.
            var id = "0f8fad5b-d9cb-469f-a165-70867728950e";
            var person = new Person { ItemId = id, Tags = tags };
            // Worked rows: a saved person tagged only as disabled passes, and adding the
            // Is-A-Customer tag fails under Tags. With nothing saved, the missing person is
            // reported with an empty property name.
            Assert.Equal(failures, Host.Check(null, "IsADisabledCustomer", person,
                saved ? Host.Store(new Person { ItemId = id }) : Host.Store(), "u1"));
        }
    }
}
