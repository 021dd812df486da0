/*
 * Runs the change-of-investment-strategy validator by name on a single form, with an empty store
 * and "u1" signed in. A filled form is expected to give no failures. Each overlong free-text field
 * adds one "Property: message" failure, and 250 characters is the longest length accepted.
 */
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>People's change-of-investment-strategy form.</summary>
    public class PeopleTests
    {
        private static string[] Check(SgChangeOfInvestmentStrategy form)
        {
            // The tag is null and the store holds no records, so only the form's own field values
            // can produce failures.
            return Host.Check(null, "SgChangeOfInvestmentStrategyTagValidator", form, Host.Store(), "u1");
        }

        [Fact]
        public void AFilledFormPassesAndAnOverlongFieldFails()
        {
            Assert.Empty(Check(new SgChangeOfInvestmentStrategy
            {
                ContractNumber = "C-1", FirstPolicyholderFirstName = "Ann", ProposedInvestmentStrategyOption = "BALANCED"
            }));
            Assert.Equal(new[] { "SecondPolicyholderNameOrCorporateName: Maximum character limit exceeded." },
                Check(new SgChangeOfInvestmentStrategy { ContractNumber = "C-1", SecondPolicyholderNameOrCorporateName = new string('x', 251) }));
        }

        [Theory]
        [InlineData(250, true)]
        [InlineData(251, false)]
        [InlineData(0, true)]
        public void FreeTextIsLimitedTo250CharactersAndMayBeLeftEmpty(int length, bool valid)
        {
            // The 0 case gives an empty string, and it is expected to pass, so these free-text
            // fields are not required; 251 is the first length refused.
            Assert.Equal(valid, Check(new SgChangeOfInvestmentStrategy { ProposedInvestmentStrategyOptionDetails = new string('x', length) }).Length == 0);
        }
    }
}
