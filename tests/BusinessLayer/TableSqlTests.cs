/*
 * Checks the INSERT and UPDATE SQL of every data class against that class's own CREATE TABLE text,
 * and checks how values reach the INSERT. DataClasses finds the ISCDDC types that have a
 * parameterless constructor. Insert returns null for classes that do not override InsertSQL(int),
 * and both column tests skip those classes. Each test gathers its faults into one string, so a
 * single failure lists every offending class and column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using JALRABEX.BusinessLayer;
using Xunit;

namespace JALRABEX.Tests.BusinessLayer
{
    public class TableSqlTests
    {
        internal static IEnumerable<Type> DataClasses()
        {
            // Also used by FilterSqlTests; the base ISCDDC type itself is excluded.
            return typeof(ISCDDC).Assembly.GetTypes().Where(x => typeof(ISCDDC).IsAssignableFrom(x) && x != typeof(ISCDDC) && x.GetConstructor(Type.EmptyTypes) != null);
        }

        static string Insert(ISCDDC dc)
        {
            var insert = dc.GetType().GetMethod("InsertSQL", new[] { typeof(int) });
            // GetMethod resolves to the most-derived public InsertSQL(int); if that is still
            // declared on ISCDDC, the class has no INSERT of its own.
            return insert.DeclaringType == typeof(ISCDDC) ? null : (string)insert.Invoke(dc, new object[] { 1 });
        }

        // Every DC writes only columns that its table's CREATE TABLE declares. sUOMCode on the
        // document detail tables is added later by JALRABEXPatch (ALTER TABLE ... ADD sUOMCode).
        [Fact]
        public void InsertAndUpdateWriteOnlyDeclaredColumns()
        {
            var faults = "";
            int checkedTables = 0;
            foreach (var t in DataClasses())
            {
                var create = t.GetMethod("CreateTableSQL", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
                var dc = (ISCDDC)Activator.CreateInstance(t);
                var sql = Insert(dc);
                if (create == null || sql == null) continue;
                // Any identifier followed by a listed SQL type name counts as a declared column,
                // lower-cased so the comparison ignores case; for example, "[sCDNum] [nvarchar]
                // (20)" yields "scdnum".
                var columns = Regex.Matches((string)create.Invoke(null, null), @"\[?(\w+)\]?\s+\[?(?:n?varchar|n?char|int|smallint|bit|datetime|numeric|decimal|n?text|image|varbinary)\b", RegexOptions.IgnoreCase)
                    .Cast<Match>().Select(m => m.Groups[1].Value.ToLowerInvariant()).ToList();
                // The written columns are the list inside the parentheses before VALUES plus every
                // "name = " in UpdateSQL, with spaces and brackets trimmed.
                var written = Regex.Match(sql, @"\((.*?)\)\s*VALUES", RegexOptions.Singleline).Groups[1].Value.Split(',')
                    .Concat(Regex.Matches(dc.UpdateSQL(), @"(\w+) = ").Cast<Match>().Select(m => m.Groups[1].Value))
                    .Select(c => c.Trim().Trim('[', ']'));
                foreach (var c in written.Distinct().Where(c => c != "sUOMCode" && !columns.Contains(c.ToLowerInvariant())))
                    faults += t.Name + "." + c + " ";
                checkedTables++;
            }
            // Keeps the test from passing with an empty fault list when the type scan finds almost
            // no tables.
            Assert.True(checkedTables > 100, "only " + checkedTables + " tables checked");
            Assert.Equal("", faults);
        }

        // A property set on a DC marks its column not-null, so the INSERT carries the value, not NULL.
        [Fact]
        public void EverySetPropertyIsWrittenNotNull()
        {
            var faults = "";
            foreach (var t in DataClasses())
            {
                var dc = (ISCDDC)Activator.CreateInstance(t);
                if (Insert(dc) == null) continue;
                foreach (var p in t.GetProperties().Where(p => p.GetSetMethod() != null && p.DeclaringType != typeof(ISCDDC)))
                {
                    var type = p.PropertyType;
                    // String properties whose names start with "dt" get a date text; types other
                    // than string, int, short, decimal and bool get null and are left unset.
                    object v = type == typeof(string) ? (p.Name.StartsWith("dt") ? "2020-01-01" : "x")
                        : type == typeof(int) ? 5 : type == typeof(short) ? (short)5 : type == typeof(decimal) ? 5m : type == typeof(bool) ? (object)true : null;
                    if (v != null) p.SetValue(dc, v);
                }
                // Columns and values are paired by position, and a column with no value at its
                // position also counts as a fault.
                var m = Regex.Match(Insert(dc), @"\((.*?)\)\s*VALUES\s*\((.*)\)\s*$", RegexOptions.Singleline);
                var cols = m.Groups[1].Value.Split(',');
                var vals = m.Groups[2].Value.Split(',');
                for (int i = 0; i < cols.Length; i++)
                    if (i >= vals.Length || vals[i].Trim() == "NULL") faults += t.Name + "." + cols[i].Trim() + " ";
            }
            Assert.Equal("", faults);
        }

        // A decimal goes into the SQL with a point also where the culture writes a decimal comma.
        [Fact]
        public void DecimalIsWrittenWithAPointUnderACommaCulture()
        {
            // The thread culture is saved here and restored in finally, so later tests on this
            // thread keep their own culture; under de-DE, 1.5 is written as "1,5".
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                var sql = new CDDtlDC { nCDDtlQty = 1.5m }.InsertSQL(1);
                Assert.Contains("1.5", sql);
                Assert.DoesNotContain("1,5", sql);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
