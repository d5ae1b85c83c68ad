/*
 * Reader over query results whose columns are addressed either by index or by name, with typed
 * getters, DBNull checks, and SelectAll and Fill helpers that map rows through caller-supplied
 * delegates. Read advances to a row and NextResult moves to the next result set, in the same
 * pattern as ADO.NET's IDataReader. Being IDisposable, it is closed through Close or disposed by
 * its owner.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Contracts.Databases
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IDBReader : IDisposable
    {
        bool Read();
        bool NextResult();
        string GetColumnName(int i);
        int GetNumberOfColumns();
        string GetColumnType(int i);
        int GetColumn(string name);
        Int64 GetInt64(string col);
        Int64 GetInt64(int i);
        Int32 GetInt32(string col);
        Int32 GetInt32(int i);

        Int16 GetInt16(int i);
        Int16 GetInt16(string col);

        Guid GetGuid(int i);
        Guid GetGuid(string col);

        string GetString(int i);
        string GetString(string col);

        string GetNullableString(int i);
        string GetNullableString(string col);

        bool IsDBNull(int i);
        bool IsDBNull(string col);
        void Close();

        double GetDouble(int i);
        double GetDouble(string col);

        Object GetValue(int i);
        Object GetValue(string col);

        Byte GetByte(int i);
        Byte GetByte(string col);

        DateTime GetDateTime(int i);
        DateTime GetDateTime(string col);

        Boolean GetBoolean(int i);
        Boolean GetBoolean(string col);

        IEnumerable<T> SelectAll<T>(Func<IDBReader, T> selector);
        Boolean Fill<T>(ref T data, Action<IDBReader, T> filler);

        /// <summary>
        /// Three ways to read an EntityID: from a column index passed by reference, which the
        /// implementation may change for the caller, from a plain index, or from a column-name
        /// prefix; each takes a delegate mapping an int to a server Guid.
        /// </summary>
        Data.EntityID GetEntityID(ref int index, Func<int, Guid> server_id_getter);
        Data.EntityID GetEntityID(int index, Func<int, Guid> server_id_getter);
        Data.EntityID GetEntityID(String prefix, Func<int, Guid> server_id_getter);
    }
}
