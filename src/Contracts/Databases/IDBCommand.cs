/*
 * Database command abstraction that takes parameters by name, by position, in bulk or from an
 * EntityID, and runs as a scalar, non-query, reader or delegate-mapped query; being IDisposable,
 * it is disposed by whoever created it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Contracts.Databases
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IDBCommand : IDisposable
    {
        void AddParameter(string param_name, object value);
        void AddParameter(object value);
        object ExecuteScalar();
        void ExecuteNonQuery();
        IDBReader ExecuteReader();

        IEnumerable<T> SelectAll<T>(Func<IDBReader, T> selector);
        Boolean Fill<T>(ref T data, Action<IDBReader, T> filler);

        void AddParameters(IEnumerable<DBParameter> parameters);

        void AddEntityParameter(Contracts.Data.EntityID parameter);

        void SetTimeout(int timeout);
    }

}
