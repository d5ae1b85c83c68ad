/*
 * Wraps one database connection and its current transaction. Commands and data adapters are
 * created from it, and StartNewTransaction, CommitChanges and RollbackChanges drive the
 * transaction exposed through Transaction and TransactionID. Callbacks registered through
 * RegisterOnCommitHandler and RegisterOnRollbackHandler receive a transaction Guid. The
 * SqlInfoMessageEventHandler parameter ties info-message handling to SQL Server's client library.
 */
using System;
using System.Data;
using Contracts.Data;
using System.Reflection;

namespace Contracts.Databases
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IDatabase : IDisposable
    {
        IDBCommand CreateCommand(string sql);
        IDataAdapter CreateSelectAdapter(IDBCommand sel_command);
        IDataAdapter CreateInsertAdapter(IDBCommand insert_command);

        void ExportToCESQL(String ce_file);
        
        //There is no common method on the connection interface to add parameters
        void AddEntityParameters(IDBCommand cmd, EntityID id);

        long GetLastInsertedID(string table_name);

        void Close();
        void CommitChanges();
        void RollbackChanges();
        void StartNewTransaction();

        IDBIdentityInsert AllowIdentityInsert(string table);

        System.Data.Common.DbConnection Connection { get; }
        System.Data.Common.DbTransaction Transaction { get; }
        Guid TransactionID { get; }

        void AddInfoMessageEventHandler(System.Data.SqlClient.SqlInfoMessageEventHandler handler);

        void OnCommit(bool before_commit);
        void OnRollback();

        void RegisterOnCommitHandler(Action<Guid, bool> handler);
        void RegisterOnRollbackHandler(Action<Guid> handler);
    }
}
