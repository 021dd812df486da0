/*
 * Entity record adding a list of subscriber strings, null unless the JSON supplies one.
 */
using System;
using System.Collections.Generic;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Alfred
{
    public class Discussion : EntityBase
    {
        public List<string> Subscribers { get; set; }
    }
}
