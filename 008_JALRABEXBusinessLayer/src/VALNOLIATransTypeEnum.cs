/*
 * Lists the record transaction kinds, each with a zero-records-OK variant, and the three null
 * states.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    public enum VALNOLIATransTypeEnum {
        Insert = 0,
        InsertZeroRecsOK = 1,
        Update = 3,
        UpdateZeroRecsOK = 4,
        Delete = 5,
        DeleteZeroRecsOK = 6
    }

    public enum VALNOLIANullFlagsEnum
    {
        IsNull,
        IsNotNull,
        IsNA
    }
}
