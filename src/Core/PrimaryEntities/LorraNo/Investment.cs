using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo
{
    public class Investment : EntityBase
    {
        public double Amount { get; set; }
    }
}
