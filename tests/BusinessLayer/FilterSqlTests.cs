/*
 * Checks the SQL that data classes build from their filter settings. For every class found by
 * TableSqlTests.DataClasses, the custom WHERE and ORDER BY texts must appear in SelectSQL, and the
 * custom SELECT must replace the whole statement. A second test checks that a quote in a value is
 * doubled in the WHERE clause.
 */
using System;
using System.Linq;
using JALRABEX.BusinessLayer;
using Xunit;

namespace JALRABEX.Tests.BusinessLayer
{
    public class FilterSqlTests
    {
        /// <summary>
        /// Returns the enum member whose name ends with the suffix; Single throws if no name or
        /// more than one name matches, which fails the whole test.
        /// </summary>
        static object Member(Type enumType, string suffix)
        {
            return Enum.Parse(enumType, Enum.GetNames(enumType).Single(n => n.EndsWith(suffix)));
        }

        // The custom filters take the caller's text: the whole SELECT, the whole WHERE clause, the ORDER BY list.
        [Fact]
        public void CustomFiltersUseTheCallersText()
        {
            var faults = "";
            foreach (var t in TableSqlTests.DataClasses())
            {
                var dc = (ISCDDC)Activator.CreateInstance(t);
                var sel = t.GetProperty("SelectFilter"); var wh = t.GetProperty("WhereFilter"); var ob = t.GetProperty("OrderByFilter");
                dc.VALNOLIASelectCustom = "SELECT 42"; dc.VALNOLIAWhereCustom = "WHERE 7 = 7"; dc.VALNOLIAOrderByCustom = "zz";
                // WHERE and ORDER BY are checked first, because once the custom SELECT is chosen
                // the statement must be the caller's text alone, with no clause added.
                wh.SetValue(dc, Member(wh.PropertyType, "WhereCustom"));
                ob.SetValue(dc, Member(ob.PropertyType, "OrderByCustom"));
                var sql = dc.SelectSQL();
                if (!sql.Contains(" WHERE 7 = 7") || !sql.TrimEnd().EndsWith(" ORDER BY zz")) faults += t.Name + " ";
                sel.SetValue(dc, Member(sel.PropertyType, "SelectCustom"));
                if (dc.SelectSQL() != "SELECT 42") faults += t.Name + ".Select ";
            }
            Assert.Equal("", faults);
        }

        [Fact]
        public void WhereFilterDoublesQuotesInValues()
        {
            var cd = new CDDC { WhereFilter = CDDC.WhereFilters.IX_jalrabexCD, sCDNum = "CN'1", sCompanyCode = "A" };
            Assert.Equal("SELECT * FROM jalrabexCD  WHERE sCDNum = 'CN''1' AND sCompanyCode = 'A'", cd.SelectSQL());
        }
    }
}
