/*
 * Runs RMSDataAccessBase<Note> against a local SQLite file, notes.db. Save inserts or updates by
 * _id, Delete works by id or by predicate, a transactional Save rolls back on error, and Get turns
 * LINQ predicates into SQL. Each test prefixes Code with a random batch, and Codes() keeps only
 * that batch and strips the prefix. That way, rows left in the shared file by other tests or runs
 * don't change the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using SyviRia.Lib.Xamarin.Data;
using Xunit;

namespace SyviRia.Tests
{
    public class LocalRecordTests
    {
        readonly RMSDataAccessBase<Note> notes;
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own prefix.
        /// </summary>
        readonly string batch = System.Guid.NewGuid().ToString("N");
        string shortTag = "ab";

        public LocalRecordTests()
        {
            _ = App.Container;
            notes = new RMSDataAccessBase<Note>("notes.db");
        }

        Note Add(string code, string title, int priority, NoteKind kind = NoteKind.Plain, string tag = null)
        {
            var note = new Note { Code = batch + code, Title = title, Priority = priority, Kind = kind, Tag = tag };
            notes.Save(note);
            return note;
        }

        /// <summary>
        /// For example, a stored Code of batch plus "c" comes back as "c", and results are sorted
        /// so expected arrays can be written in order.
        /// </summary>
        List<string> Codes(System.Linq.Expressions.Expression<System.Func<Note, bool>> query) =>
            notes.Get(query).Where(n => n.Code.StartsWith(batch)).Select(n => n.Code.Substring(batch.Length)).OrderBy(c => c).ToList();

        [Fact]
        public void Save_inserts_then_updates_and_delete_removes()
        {
            var note = Add("a", "Homework", 1);
            // A positive _id after the first Save shows the id is filled in on insert; saving
            // again with that id updates the row, leaving exactly one row with this Code.
            Assert.True(note._id > 0);
            Assert.True(notes.Exist(note._id));

            note.Title = "Homework due";
            notes.Save(note);
            Assert.Equal("Homework due", notes.Get(note._id).Title);
            Assert.Single(notes.GetAll(), n => n.Code == note.Code);

            Assert.Equal(1, notes.Delete(note._id));
            Assert.Equal(0, notes.Delete(note._id));
            Assert.Null(notes.Get(note._id));
            Assert.False(notes.Exist(note._id));
        }

        [Fact]
        public void Save_in_a_transaction_rolls_back_on_error()
        {
            var code = Add("dup", "First", 1).Code;

            // A second note with an existing Code throws SQLiteException. With the transaction
            // flag set, only "First" remains afterwards, and after the save without the flag no
            // transaction is left open.
            Assert.Throws<SQLiteException>(() => notes.Save(new Note { Code = code, Title = "Second" }, true));
            Assert.Equal(new[] { "First" }, notes.Get(n => n.Code == code).Select(n => n.Title));
            Assert.Throws<SQLiteException>(() => notes.Save(new Note { Code = code, Title = "Third" }, false));
            Assert.False(notes.DataBase.IsInTransaction);
        }

        [Fact]
        public void Get_translates_predicates_to_sql()
        {
            // Rows: a has priority 1, Urgent and tag "ab"; b has priority 2, Plain and an empty
            // tag; c has priority 3, Urgent and a null tag. So Tag == null keeps only c, while
            // IsNullOrEmpty keeps b and c.
            Add("a", "Math test", 1, NoteKind.Urgent, "ab");
            Add("b", "math homework", 2, NoteKind.Plain, "");
            Add("c", "History essay", 3, NoteKind.Urgent);
            var wanted = new List<string> { batch + "a", batch + "c" };
            var urgent = NoteKind.Urgent;
            string noTag = null;

            Assert.Equal(new[] { "b", "c" }, Codes(n => n.Priority > 1));
            Assert.Equal(new[] { "a", "b" }, Codes(n => n.Priority <= 2 && n.Priority >= 1));
            Assert.Equal(new[] { "a", "c" }, Codes(n => n.Priority == 1 || n.Priority == 3));
            Assert.Equal(new[] { "c" }, Codes(n => n.Tag == null));
            Assert.Equal(new[] { "c" }, Codes(n => n.Tag == noTag));
            Assert.Equal(new[] { "a", "b" }, Codes(n => n.Tag != null));
            Assert.Equal(new[] { "b", "c" }, Codes(n => string.IsNullOrEmpty(n.Tag)));
            Assert.Equal(new[] { "a", "b" }, Codes(n => n.Title.Contains("ath")));
            Assert.Equal(new[] { "c" }, Codes(n => n.Title.StartsWith("History")));
            Assert.Equal(new[] { "c" }, Codes(n => n.Title.EndsWith("essay")));
            // A captured List or array works as the collection for Contains, and captured locals
            // such as noTag and urgent are read as values.
            Assert.Equal(new[] { "a", "c" }, Codes(n => wanted.Contains(n.Code)));
            var wantedArray = wanted.ToArray();
            Assert.Equal(new[] { "a", "c" }, Codes(n => wantedArray.Contains(n.Code)));
            Assert.Equal(new[] { "a", "b" }, Codes(n => n.Title.ToLower().StartsWith("math")));
            Assert.Equal(new[] { "c" }, Codes(n => n.Title.ToUpper() == "HISTORY ESSAY"));
            Assert.Equal(new[] { "a" }, Codes(n => n.Tag.Equals(shortTag)));
            Assert.Equal(new[] { "a", "c" }, Codes(n => n.Kind == urgent));
            Assert.Equal(new[] { "a", "c" }, Codes(n => (int)n.Kind == (int)urgent));
        }

        [Fact]
        public void Delete_by_predicate_returns_the_rows_deleted()
        {
            Add("a", "One", 5);
            Add("b", "Two", 5);
            Add("c", "Three", 6);

            // The prefix in the predicate limits deletion to this test's two priority-5 rows, so 2
            // is returned; a predicate that matches nothing returns 0.
            Assert.Equal(2, notes.Delete(n => n.Code.StartsWith(batch) && n.Priority == 5));
            Assert.Equal(new[] { "c" }, Codes(n => n.Priority >= 5));
            var deleted = batch + "a";
            Assert.Equal(0, notes.Delete(n => n.Code == deleted));
        }
    }
}
