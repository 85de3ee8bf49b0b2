/*
 * Checks that GetSql finds an embedded script by name and returns its text.
 */
using ElvolixSetupHelper;
using Xunit;

namespace Elvolix.Tests
{
    public class SetupHelperTests
    {
        [Fact]
        public void GetSqlReturnsTheEmbeddedScript()
        {
            Assert.Contains("DB_ID(N'{0}')", SqlHelper.GetSql("DatabaseExists.sql"));
        }
    }
}
