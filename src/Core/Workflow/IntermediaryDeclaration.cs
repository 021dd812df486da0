/*
 * Holds an intermediary declaration form as strings for one intermediary and two custodian bank
 * contacts, each described by the same fields. The fields are declared in blocks, not per party:
 * names and addresses first, then numbers, emails and telephones. No field is validated or
 * combined here.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class IntermediaryDeclaration : EntityBase
    {
        /// <summary>
        /// The intermediary's own details use the Intermediary prefix, with both a corporate name
        /// and personal name fields, either of which may be empty.
        /// </summary>
        public string IntermediaryCorporateName { get; set; }
        public string IntermediarySurName { get; set; }
        public string IntermediaryFirstName { get; set; }
        public string IntermediaryStreetNameAndNumber { get; set; }
        public string IntermediaryPostCode { get; set; }
        public string IntermediaryOriginOfAcquaintance { get; set; }
        public string IntermediaryFollowingInfo { get; set; }
        /// <summary>
        /// The First and Second custodian bank blocks mirror the intermediary's seven name, address
        /// and background fields one for one.
        /// </summary>
        public string FirstIntermediaryCustodianBankCorporateName { get; set; }
        public string FirstIntermediaryCustodianBankSurName { get; set; }
        public string FirstIntermediaryCustodianBankFirstName { get; set; }
        public string FirstIntermediaryCustodianBankStreetNameAndNumber { get; set; }
        public string FirstIntermediaryCustodianBankPostCode { get; set; }
        public string FirstIntermediaryCustodianBankOriginOfAcquaintance { get; set; }
        public string FirstIntermediaryCustodianBankFollowingInfo { get; set; }
        public string SecondIntermediaryCustodianBankCorporateName { get; set; }
        public string SecondIntermediaryCustodianBankSurName { get; set; }
        public string SecondIntermediaryCustodianBankFirstName { get; set; }
        public string SecondIntermediaryCustodianBankStreetNameAndNumber { get; set; }
        public string SecondIntermediaryCustodianBankPostCode { get; set; }
        public string SecondIntermediaryCustodianBankOriginOfAcquaintance { get; set; }
        public string SecondIntermediaryCustodianBankFollowingInfo { get; set; }
        /// <summary>
        /// Contact data follows in triples of number, email and telephone, each ordered
        /// intermediary, first bank, second bank.
        /// </summary>
        public string IntermediaryNumber { get; set; }
        public string FirstIntermediaryCustodianBankManagerNumber { get; set; }
        public string SecondIntermediaryCustodianBankManagerNumber { get; set; }
        public string IntermediaryEmail { get; set; }
        public string FirstIntermediaryCustodianBankEmail { get; set; }
        public string SecondIntermediaryCustodianBankEmail { get; set; }
        public string IntermediaryTelephone { get; set; }
        public string FirstIntermediaryCustodianBankTelephone { get; set; }
        public string SecondIntermediaryCustodianBankTelephone { get; set; }
    }
}
