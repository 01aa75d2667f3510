/*
 * Checks two static business-layer helpers on their own: the SQL buffer, which returns a stored
 * DataSet only for the identical command text, and the check that tells a compact database from a
 * server connection string.
 */
using System.Data;
using JALRABEX.BusinessLayer;
using Xunit;

namespace JALRABEX.Tests.BusinessLayer
{
    public class UtilityTests
    {
        [Fact]
        public void SqlBufferAnswersOnlyTheSameCommand()
        {
            var ds = new DataSet();
            ISCDSQLBuffer.addToSQLBuffer("SELECT * FROM jalrabexTest WHERE 1 = 1", ds);
            Assert.Same(ds, ISCDSQLBuffer.getFromSQLBuffer("SELECT * FROM jalrabexTest WHERE 1 = 1"));
            // A one-character difference makes a separate key, so this lookup finds nothing and
            // yields null.
            Assert.Null(ISCDSQLBuffer.getFromSQLBuffer("SELECT * FROM jalrabexTest WHERE 1 = 2"));
        }

        // A file path without a DATABASE keyword is a compact database, for which ExecuteNonQuery and
        // ExecuteScalar send nothing.
        [Fact]
        public void CompactDatabaseIsAFilePathWithoutDatabase()
        {
            Assert.True(VALNOLIAUtility.isCompactDatabase(@"Data Source=C:\data\jalrabex.sdf"));
            Assert.False(VALNOLIAUtility.isCompactDatabase(@"Server=localhost;Database=jalrabex;AttachDbFilename=C:\x.mdf"));
        }
    }
}
