/*
 * Tests the LorraNo validators: the investment bond tag validator against a passing baseline bond
 * with one field broken at a time, then the save, investment and blank-admin validators. Every
 * check runs through the local helper with an empty store and user "u1".
 */
using System;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>LorraNo investment bonds, investments and blank admins.</summary>
    public class LorraNoTests
    {
        /// <summary>A bond that passes, with its fields at their limits.</summary>
        private static InvestmentBond Bond()
        {
            // Lengths 100, 250, 50 and 30 sit at the limits that the theory exceeds by one. The
            // three dates lie in the future, with the indicative start after the end of
            // subscription and the indicative end equal to the start. FinancingVolume 50000 is the
            // lowest volume that passes.
            return new InvestmentBond
            {
                CompanyName = new string('c', 100), Adress = "Main Street 1", Business = new string('b', 250),
                RegistrationNumber = new string('r', 50), NoOfEmployees = new string('n', 30),
                EndOfSubscriptionDate = DateTime.Now.AddDays(10), IndicativeStartDate = DateTime.Now.AddDays(20),
                IndicativeEndDate = DateTime.Now.AddDays(20), Rating = 5, FinancingVolume = 50000, FinancingPurpose = "Expansion"
            };
        }

        private static string[] Check(string tag, string validator, EntityBase record)
        {
            return Host.Check(tag, validator, record, Host.Store(), "u1");
        }

        [Fact]
        public void ABondPassesAndOneBelowTheMinimumFinancingVolumeFails()
        {
            Assert.Empty(Check("Is-An-InvestmentBond", "IsAnInvestmentBondTagValidator", Bond()));
            var bond = Bond();
            // One below the baseline's 50000 gives the single volume failure.
            bond.FinancingVolume = 49999;
            Assert.Equal(new[] { "FinancingVolume: BONDS.VALIDATORS.FINANCING_VOLUME" }, Check("Is-An-InvestmentBond", "IsAnInvestmentBondTagValidator", bond));
        }

        /// <summary>The value is set on the bond: a string field gets that many characters when it is a number, a date that many days from now (null: no date).</summary>
        [Theory]
        [InlineData("CompanyName", null, "CompanyName: BONDS.VALIDATORS.COMPANY_NAME")]
        [InlineData("Adress", 101, "Adress: BONDS.VALIDATORS.COMPANY_ADDRESS")]
        [InlineData("Sales", 251, "Sales: BONDS.VALIDATORS.SALES")]
        [InlineData("Summary", 101, "Summary: BONDS.VALIDATORS.SUMMARY")]
        [InlineData("RegistrationNumber", 51, "RegistrationNumber: BONDS.VALIDATORS.REGISTRATION_NO")]
        [InlineData("NoOfEmployees", 31, "NoOfEmployees: BONDS.VALIDATORS.NO_OF_EMPLOYEES")]
        [InlineData("Profit", 101, "Profit: BONDS.VALIDATORS.PROFIT")]
        [InlineData("Various", 101, "Various: BONDS.VALIDATORS.VARIOUS")]
        [InlineData("BondName", 51, "BondName: BONDS.VALIDATORS.BOND_NAME")]
        [InlineData("FinancingPurpose", "", "FinancingPurpose: BONDS.VALIDATORS.FINANCING_PURPOSE")]
        [InlineData("Rating", 6, "Rating: BONDS.VALIDATORS.RATING")]
        [InlineData("EndOfSubscriptionDate", null, "EndOfSubscriptionDate: BONDS.VALIDATORS.END_OF_SUBSCRIPTION_DATE")]
        [InlineData("EndOfSubscriptionDate", -1, "EndOfSubscriptionDate: BONDS.VALIDATORS.END_OF_SUBSCRIPTION_DATE")]
        [InlineData("IndicativeStartDate", 5, ": BONDS.VALIDATORS.INDICATIVE_START_DATE")]
        [InlineData("IndicativeEndDate", 19, ": BONDS.VALIDATORS.INDICATIVE_END_DATE")]
        public void EachBondFieldIsCheckedAgainstItsLimit(string field, object value, string failure)
        {
            var bond = Bond();
            var property = typeof(InvestmentBond).GetProperty(field);
            // Worked cases: ("Adress", 101) becomes 101 'x' characters, ("EndOfSubscriptionDate",
            // null) becomes DateTime.MinValue, and ("EndOfSubscriptionDate", -1) becomes
            // yesterday. Values of other kinds, such as Rating 6 or an empty FinancingPurpose, are
            // set unchanged.
            if (property.PropertyType == typeof(DateTime))
                value = value == null ? DateTime.MinValue : DateTime.Now.AddDays((int)value);
            else if (property.PropertyType == typeof(string) && value is int length)
                value = new string('x', length);
            property.SetValue(bond, value);
            // Exactly one failure is expected per row. The date-order rows report it under an
            // empty property name: a start 5 days out comes before the end of subscription at 10,
            // and an end 19 days out comes before the start at 20.
            Assert.Equal(new[] { failure }, Check("Is-An-InvestmentBond", "IsAnInvestmentBondTagValidator", bond));
        }

        /// <summary>
        /// With no tag, a bond id of a single space fails as missing. An investment amount of 0
        /// passes while -1 fails, and a bare Person passes the blank-admin validator.
        /// </summary>
        [Theory]
        [InlineData("IsInvestmentBondForSave", "ib1", 0, new string[0])]
        [InlineData("IsInvestmentBondForSave", " ", 0, new[] { "ItemId: BONDS.VALIDATORS.ITEM_ID" })]
        [InlineData("IsAnInvestmentTagValidator", null, 0, new string[0])]
        [InlineData("IsAnInvestmentTagValidator", null, -1, new[] { "Amount: BONDS.VALIDATORS.AMOUNT" })]
        [InlineData("IsBlankAdmin", null, 0, new string[0])]
        public void ASavedBondNeedsAnIdAndAnInvestmentNoNegativeAmount(string validator, string itemId, double amount, string[] failures)
        {
            // The record's class follows the validator name; itemId applies only to the bond and
            // amount only to the investment.
            EntityBase record = validator == "IsInvestmentBondForSave" ? new InvestmentBond { ItemId = itemId }
                : validator == "IsAnInvestmentTagValidator" ? new Investment { Amount = amount } : new Person();
            Assert.Equal(failures, Check(null, validator, record));
        }
    }
}
