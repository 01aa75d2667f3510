using JALRABEX.Utility;
using Xunit;

namespace JALRABEX.Tests.WinApp
{
    public class StartupTests
    {
        [Fact]
        public void StartUpReachesChosenCompanyWithPeriod()
        {
            AppSession.Start("startup_fixture");
            Assert.Equal(AppSession.CompanyCode, CurrentAccess.sCompanyCode);
            Assert.Equal("Admin", CurrentAccess.sUserId);
            Assert.NotNull(CurrentAccess.drCompany);
            Assert.Equal(1, JALRABEXUtility.getDataTable("SELECT * FROM jalrabexPeriodControlDtl WHERE sCompanyCode = 'DEMO'", false).Rows.Count);
        }
    }
}
