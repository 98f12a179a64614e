/*
 * Declares storage for one model type: save, optionally in a transaction, delete by id, read all
 * rows, or filter rows by a lambda.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SyviRia.Lib.Xamarin.Data.Interface
{
    public interface IRMSDataAccessBase<T>
    {
        void Save(T model);

        void Save(T model, Boolean transaction);

        int Delete(int id);

        IEnumerable<T> GetAll();

        IEnumerable<T> Get(Expression<Func<T, bool>> query);
    }
}
