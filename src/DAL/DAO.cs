/*
 * Maps objects to SQLite tables by convention: a table is named after the type, and its columns
 * after the type's simple properties. All DAO instances share one static connection and
 * transaction, so a write from any DAO joins the same open transaction and any Commit commits all
 * of it. Open is called before any other call. Query fills either single values from the first
 * column or new objects whose writable properties match column names. DAO<T> builds its SELECT,
 * INSERT and UPDATE text from the property list and passes values as positional parameters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using IS.DaldeNia.Platform.Core.Data;
using Mono.Data.Sqlite;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Data access over the program's SQLite database: one connection, whose writes stay in one
    /// transaction until Commit. Values go in as parameters @p0, @p1, … in the order given.
    /// </summary>
    public class DAO
    {
        /// <summary>
        /// Static and shared by every DAO object, which is why GetDAO can simply make a new one.
        /// </summary>
        private static SqliteConnection _connection;
        private static SqliteTransaction _transaction;

        /// <summary>Opens the database file; a new file gets the schema that lies beside the program.</summary>
        public static void Open(string path)
        {
            var isNew = !File.Exists(path);
            if (_connection != null) _connection.Dispose();
            // A transaction still open on the old connection is dropped with it, and its writes
            // are not committed.
            _transaction = null;
            _connection = new SqliteConnection("Data Source=" + path);
            _connection.Open();
            // SQLite leaves foreign keys off for each connection unless asked, so this runs on
            // every open. The rows that go with a deleted one depend on it.
            Run("PRAGMA foreign_keys = ON");
            if (isNew) Run(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")));
        }

        public T GetDAO<T>() where T : DAO, new()
        {
            return new T();
        }

        public void Commit()
        {
            // With nothing written since the last commit there is no transaction, and nothing
            // happens.
            if (_transaction == null) return;
            _transaction.Commit();
            _transaction = null;
        }

        protected List<T> Query<T>(string sql, params object[] args)
        {
            var rows = new List<T>();
            using (var reader = Command(sql, args).ExecuteReader())
                while (reader.Read())
                {
                    // For a simple T (a primitive, string, DateTime, decimal or their nullables),
                    // only the first column is read. So SELECT count(*) gives a List<long> of one
                    // item.
                    if (IsSimple(typeof (T)))
                    {
                        rows.Add((T) Convert(reader.GetValue(0), typeof (T)));
                        continue;
                    }
                    var row = Activator.CreateInstance<T>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns with no matching writable property are skipped, and properties
                        // with no column keep their defaults.
                        var property = typeof (T).GetProperty(reader.GetName(i));
                        if (property != null && property.CanWrite)
                            property.SetValue(row, Convert(reader.GetValue(i), property.PropertyType), null);
                    }
                    rows.Add(row);
                }
            return rows;
        }

        protected void Execute(string sql, params object[] args)
        {
            // Only writes open the transaction. Reads made after that also run inside it, since
            // Command passes the current transaction.
            if (_transaction == null) _transaction = _connection.BeginTransaction();
            Command(sql, args).ExecuteNonQuery();
        }

        protected static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Enums and other structs do not count as simple, so DAO<T> leaves them out of its
            // columns.
            return type.IsPrimitive || type == typeof (string) || type == typeof (DateTime) || type == typeof (decimal);
        }

        private static void Run(string sql)
        {
            new SqliteCommand(sql, _connection).ExecuteNonQuery();
        }

        private static SqliteCommand Command(string sql, object[] args)
        {
            var command = new SqliteCommand(sql, _connection, _transaction);
            for (int i = 0; i < args.Length; i++)
            {
                // Dates go in as text in one fixed invariant format, so date() in SQL can compare
                // them. Null becomes DBNull, since a parameter cannot hold null.
                var value = args[i] is DateTime
                                ? ((DateTime) args[i]).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                                : args[i] ?? DBNull.Value;
                // Names follow argument order: the third argument is @p2.
                command.Parameters.AddWithValue("@p" + i, value);
            }
            return command;
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            // For a nullable property the value is converted to the underlying type, and the boxed
            // result then sets the nullable. SQLite's Int64, for example, becomes an int for an
            // int? property.
            return System.Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Reads and writes the table named as the type, column by simple property.</summary>
    public class DAO<T> : DAO where T : DomainObject, new()
    {
        /// <summary>
        /// Worked out once per T. Id is left out as the key, and non-simple properties such as
        /// Taxi.Inspector are left out too.
        /// </summary>
        private static readonly List<PropertyInfo> Columns =
            typeof (T).GetProperties().Where(p => p.Name != "Id" && p.CanWrite && IsSimple(p.PropertyType)).ToList();

        public virtual T Get(long id)
        {
            return Query<T>("SELECT * FROM " + typeof (T).Name + " WHERE Id = @p0", id).FirstOrDefault();
        }

        /// <summary>Inserts a new object (Id 0), taking its new Id, or updates a stored one.</summary>
        public virtual void Save(T item)
        {
            // Column values come first in Columns order and the Id last, so the Id is @p followed
            // by Columns.Count. With three columns, UPDATE reads SET A = @p0, B = @p1, C = @p2
            // WHERE Id = @p3.
            var args = Columns.Select(p => p.GetValue(item, null)).Concat(new object[] {item.Id}).ToArray();
            if (item.Id != 0)
            {
                Execute("UPDATE " + typeof (T).Name + " SET " +
                        string.Join(", ", Columns.Select((p, i) => p.Name + " = @p" + i)) + " WHERE Id = @p" + Columns.Count,
                        args);
                return;
            }
            Execute("INSERT INTO " + typeof (T).Name + " (" + string.Join(", ", Columns.Select(p => p.Name)) + ") VALUES (" +
                    string.Join(", ", Columns.Select((p, i) => "@p" + i)) + ")", args);
            // Read on the same connection right after the insert, so it is this row's Id.
            item.Id = Query<long>("SELECT last_insert_rowid()").First();
        }

        /// <summary>Deletes the object (what hangs on it goes with it) and commits.</summary>
        public void DeleteAndCommit(long id)
        {
            Execute("DELETE FROM " + typeof (T).Name + " WHERE Id = @p0", id);
            Commit();
        }
    }

    public class SpecialDocumentDAO : DAO<SpecialDocument>
    {
        public SpecialDocument Get(long operationId, long typeId)
        {
            var document = Query<SpecialDocument>(
                "SELECT * FROM SpecialDocument WHERE Operation_Id = @p0 AND SpecialDocumentType_Id = @p1", operationId, typeId)
                .FirstOrDefault();
            if (document != null)
                document.SpecialDocumentBlock = GetDAO<DAO<SpecialDocumentBlock>>().Get(document.SpecialDocumentBlock_Id);
            return document;
        }

        /// <summary>Saves the document in the block of its series, making the block when there is none.</summary>
        public override void Save(SpecialDocument document)
        {
            var serie = document.SpecialDocumentBlock.Serie;
            // A block is found by series alone, so documents with the same series share one block.
            var block = Query<SpecialDocumentBlock>("SELECT * FROM SpecialDocumentBlock WHERE Serie = @p0", serie)
                            .FirstOrDefault() ?? new SpecialDocumentBlock {Serie = serie};
            // A new block is saved first, so its Id exists before the document points to it.
            if (block.Id == 0) GetDAO<DAO<SpecialDocumentBlock>>().Save(block);
            document.SpecialDocumentBlock_Id = block.Id;
            base.Save(document);
        }
    }
}
