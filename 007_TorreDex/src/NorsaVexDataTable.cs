/*
 * Builds an empty DataTable from column specs. For a spec containing '|', the part after it is
 * resolved as "System." plus that name through Type.GetType. A spec without '|' becomes a String
 * column, and no specs at all yield one String column named NULL.
 */
using System;
using System.Linq;
using System.Data;

namespace TorreDex
{
    /// <summary>
    /// Create a DataTable with columns. Format of column name|datatype  e.g. name|String , date|DateTime
    /// </summary>
    public class NorsaVexDataTable
    {
        public static DataTable Create(params string[] columns)
        {
            DataTable dt = new DataTable();

            if (columns.Length > 0)
            {
                foreach (string c in columns)
                {
                    if (c.Contains("|"))
                    {
                        string[] cols = c.Split('|');
                        // Only the first two '|' parts are read, so anything after a second '|' is
                        // ignored.
                        dt.Columns.Add(cols[0], Type.GetType("System." + cols[1]));
                    }
                    else
                        dt.Columns.Add(c, Type.GetType("System.String"));
                }
            }
            else
                dt.Columns.Add("NULL");

            return dt;
        }
    }
}
