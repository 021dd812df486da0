/*
 * Entity record holding expected income and expense as doubles for the person given by PersonId.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class FinancialBudget : EntityBase
    {
        public double ExpectedIncome { get; set; }
        public double ExpectedExpense { get; set; }
        public string PersonId { get; set; }
    }
}
