/*
 * Gives the jalrabexWarehouse column names and their maximum text lengths as static properties.
 * Each name property returns its own name as text. The length properties repeat the nvarchar sizes
 * used in Warehouse.CreateTableSQL: 10 for the code, 200 for the description and 50 for each audit
 * user id.
 */
using System;

namespace JALRABEX.BusinessLayer {
    public class WarehouseDCSchema {
        static public String iWarehouse_id {
            get {
                return "iWarehouse_id";
            }
        }
        static public String sWarehouseCode {
            get {
                return "sWarehouseCode";
            }
        }
        static public String sWarehouseDescription {
            get {
                return "sWarehouseDescription";
            }
        }
        static public String sInsert_id {
            get {
                return "sInsert_id";
            }
        }
        static public String dtInsert_dt {
            get {
                return "dtInsert_dt";
            }
        }
        static public String sLastUpdate_id {
            get {
                return "sLastUpdate_id";
            }
        }
        static public String dtLastUpdate_dt {
            get {
                return "dtLastUpdate_dt";
            }
        }
        static public String iConcurrency_id {
            get {
                return "iConcurrency_id";
            }
        }

        /// <summary>
        /// 0 marks columns without a character length, which here are the int, datetime and
        /// smallint columns.
        /// </summary>
        static public int iWarehouse_idMaxLength {
            get {
                return 0;
            }
        }
        static public int sWarehouseCodeMaxLength {
            get {
                return 10;
            }
        }
        static public int sWarehouseDescriptionMaxLength {
            get {
                return 200;
            }
        }
        static public int sInsert_idMaxLength {
            get {
                return 50;
            }
        }
        static public int dtInsert_dtMaxLength {
            get {
                return 0;
            }
        }
        static public int sLastUpdate_idMaxLength {
            get {
                return 50;
            }
        }
        static public int dtLastUpdate_dtMaxLength {
            get {
                return 0;
            }
        }
        static public int iConcurrency_idMaxLength {
            get {
                return 0;
            }
        }

    }
}
