using System;
using Xunit;

namespace selvalin.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void FreshDatabaseIsUpgradedToTheLastVersion()
        {
            var db = TestSupport.FreshDb();
            Assert.Equal(20056, db.version);
            Assert.False(db.login);
        }
    }
}
