using System.Data.SqlClient;
using JALRABEX.BusinessLayer;
using JALRABEX.Tests.SqlServer;
using JALRABEX.Utility;
using Xunit;

namespace JALRABEX.Tests.BusinessLogic
{
    public class DocuNumTests
    {
        // A save takes the run's next number in its format and moves the counter in its own transaction.
        [Fact]
        public void SaveTakesTheNextNumberAndMovesTheCounter()
        {
            using (var cn = new SqlConnection(StandIn.NewDatabase("jalrabex_docunum")))
            {
                cn.Open();
                DocuNum.CreateTable(cn);
                var row = new DocuNum(cn) { sCompanyCode = "C1", sNumType = "QO", sNumName = "Default", sNumFormat = "QO.[00000000]", iNumNext = 7, iNumReset = 0 };
                row.Insert();

                var num = new JALRABEXDocuNum(cn, "C1", "QO", "Default");
                Assert.Equal("QO.00000007", num.getDocumentNumber());
                var tran = new VALNOLIATransaction(cn, 30);
                num.updateDocuNum(tran);
                tran.Execute();

                Assert.Equal("QO.00000008", new JALRABEXDocuNum(cn, "C1", "QO").getDocumentNumber());
            }
        }

        // Reset 2 (monthly) starts the count again at 1 once the last issue is in an earlier month;
        // within the month, or with Reset 0 (NA), the stored next number is issued.
        [Fact]
        public void MonthlyRunRestartsAtOneInANewMonth()
        {
            Assert.Equal(1, JALRABEXDocuNum.getNextNumber(42, 2, "20240131", "20240201"));
            Assert.Equal(42, JALRABEXDocuNum.getNextNumber(42, 2, "20240201", "20240229"));
            Assert.Equal(42, JALRABEXDocuNum.getNextNumber(42, 0, "20230131", "20240201"));
        }
    }
}
