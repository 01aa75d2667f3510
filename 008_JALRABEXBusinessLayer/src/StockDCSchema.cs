/*
 * Exposes the column names and declared lengths of the jalrabexStock table as static read-only
 * properties. Stock.CreateTableSQL and Stock.CreateForeignKeySQL concatenate the names into CREATE
 * TABLE and ALTER TABLE text and the lengths into nvarchar sizes. Each name property returns a
 * string equal to its own name. Each length property is paired with a name property by its
 * MaxLength suffix. Because the constraints read the same properties as the column list, one
 * change here renames the column everywhere in the generated DDL.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// This schema give access to the table's meta information.
    /// </summary>
    public class StockDCSchema
    {
        // Attributes
        public static string iStock_id
        {
            get
            {
                // This is the whole primary key; changing the string renames both the column and
                // the key clause.
                return "iStock_id";
            }
        }
        public static string sCompanyCode
        {
            get
            {
                // The column list, the unique constraint and two foreign key clauses all read this
                // one property.
                return "sCompanyCode";
            }
        }
        public static string sItemCode
        {
            get
            {
                return "sItemCode";
            }
        }
        public static string nStockQty
        {
            get
            {
                // Only the column name lives here; the numeric precision and scale are written
                // directly in CreateTableSQL.
                return "nStockQty";
            }
        }
        public static string nStockDOQty
        {
            get
            {
                return "nStockDOQty";
            }
        }
        public static string nStockCost
        {
            get
            {
                return "nStockCost";
            }
        }
        public static string sWarehouseCode
        {
            get
            {
                return "sWarehouseCode";
            }
        }
        public static string sStockLocation
        {
            get
            {
                return "sStockLocation";
            }
        }
        public static string sStockLot
        {
            get
            {
                // The unique constraint lists the lot before warehouse and location, although the
                // column list places it after them.
                return "sStockLot";
            }
        }
        public static string sInsert_id
        {
            get
            {
                return "sInsert_id";
            }
        }
        public static string dtInsert_dt
        {
            get
            {
                return "dtInsert_dt";
            }
        }
        public static string sLastUpdate_id
        {
            get
            {
                return "sLastUpdate_id";
            }
        }
        public static string dtLastUpdate_dt
        {
            get
            {
                return "dtLastUpdate_dt";
            }
        }
        public static string iConcurrency_id
        {
            get
            {
                return "iConcurrency_id";
            }
        }

        // Attributes Max Lengths

        public static int iStock_idMaxLength
        {
            get
            {
                // Zero for the id, numeric and datetime columns, whose DDL types take no length
                // from this class.
                return 0;
            }
        }
        public static int sCompanyCodeMaxLength
        {
            get
            {
                // Sizes sCompanyCode as nvarchar(4). The referenced company and item detail
                // columns need a compatible type, or the foreign keys cannot be created.
                return 4;
            }
        }
        public static int sItemCodeMaxLength
        {
            get
            {
                return 50;
            }
        }
        public static int nStockQtyMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int nStockDOQtyMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int nStockCostMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sWarehouseCodeMaxLength
        {
            get
            {
                // Warehouse and location codes are both nvarchar(10). These lengths must suit the
                // warehouse and location columns they reference through the foreign keys.
                return 10;
            }
        }
        public static int sStockLocationMaxLength
        {
            get
            {
                return 10;
            }
        }
        public static int sStockLotMaxLength
        {
            get
            {
                return 10;
            }
        }
        public static int sInsert_idMaxLength
        {
            get
            {
                // Gives nvarchar(50) for sInsert_id; sLastUpdate_idMaxLength below returns the
                // same value.
                return 50;
            }
        }
        public static int dtInsert_dtMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int sLastUpdate_idMaxLength
        {
            get
            {
                return 50;
            }
        }
        public static int dtLastUpdate_dtMaxLength
        {
            get
            {
                return 0;
            }
        }
        public static int iConcurrency_idMaxLength
        {
            get
            {
                return 0;
            }
        }
    } // End of class StockDCSchema
}
