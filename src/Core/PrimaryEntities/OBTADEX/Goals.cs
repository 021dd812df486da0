/*
 * Entity record for a person's goal: title, description and category as text, with age, year and
 * goal value held as doubles.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class Goals : EntityBase
    {
        public string Title { get; set; }
        public string PersonId { get; set; }
        public double Age { get; set; }
        public double Year { get; set; }
        public string Description { get; set; }
        public double GoalValue { get; set; }
        public string GoalsCategory { get; set; }
        public string ModifierName { get; set; }
    }
}
