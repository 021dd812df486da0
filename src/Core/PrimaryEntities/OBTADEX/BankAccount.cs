/*
 * Entity record for a bank account tied to a person by PersonId. It holds identifiers, a double
 * balance, a text status and two six-month history arrays.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class BankAccount : EntityBase
    {
        public string Title { get; set; }
        public string Name { get; set; }
        public string IBANNo { get; set; }
        public string BankCode { get; set; }
        public string AccountType { get; set; }
        public double Balance { get; set; }
        public string Currency { get; set; }
        public string PersonId { get; set; }
        public string AccountNo { get; set; }
        public string Description { get; set; }
        public string Notes { get; set; }
        public string[] SixMonthNames { get; set; }
        /// <summary>
        /// Decimal, unlike the double Balance, so these amounts keep their exact decimal digits.
        /// </summary>
        public decimal[] SixMonthBalances { get; set; }
        public string Status { get; set; }
    }
}
