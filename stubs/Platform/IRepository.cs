// Stand-in for the host platform: its document repository, queried by predicates over the saved records of one class.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.Infrastructure.Repository.Contracts
{
    public interface IRepository
    {
        IEnumerable<T> GetItems<T>(Expression<Func<T, bool>> predicate) where T : EntityBase;
        T GetItem<T>(Expression<Func<T, bool>> predicate) where T : EntityBase;
    }
}
