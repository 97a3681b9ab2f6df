using System;
using System.Data;
using System.Linq;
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

        [Fact]
        public void FreshDatabaseGivesTheInvoiceMemoColumnItsCaption()
        {
            var db = TestSupport.FreshDb();
            // Admin.memos is added by the upgrade and filled with its default there.
            Assert.Equal("메모", db.LoadMemoColumnName());
        }

        [Fact]
        public void BalancesAndCarryOversComeBackThroughIIfIsNullFormatCDateAndJoins()
        {
            var db = TestSupport.FreshDb();
            string a = Data.Office(db, "A001", "한빛상사");
            string b = Data.Office(db, "A002", "다른상사");
            db.Db_move_nright_update(a, "한빛상사", "1234567", "2026-01-31", 92);
            Data.Collection(db, 3, "2026-02-10", a, 234567);

            // Receivable: IIf(IsNull(sum(...)),0,Format(sum(...),0)), with and without a cdate() bound.
            Assert.Equal("1000000", db.nright_ngive(a, "")[1]);
            Assert.Equal("1234567", db.nright_ngive(a, "2026-02-01")[1]);
            Assert.Equal("0", db.nright_ngive(b, "")[1]);

            // Carry-overs: a LEFT JOIN on a sub-select, the date read with GetDateTime.
            DataRow[] moved = db.Db_move_nright(92, "").Select("", "ocode");
            Assert.Equal(new object[] { a, "1,234,567", "2026-01-31" }, new[] { moved[0]["num"], moved[0]["price"], moved[0]["adate"] });
            Assert.Equal(new object[] { b, "0", DBNull.Value }, new[] { moved[1]["num"], moved[1]["price"], moved[1]["adate"] });

            db.Db_move_bill_update("22", "나2002", "70000", "", "2026-03-31", "2026-01-31", a, -1);
            DataRow bill = db.Db_move_bill("").Rows.Cast<DataRow>().Single();
            Assert.Equal("지급어음|나2002|70,000|2026-03-31|한빛상사|2026-01-31",
                string.Join("|", new[] { "type", "number", "price", "end_date", "oname", "date" }.Select(c => bill[c])));
        }

        [Fact]
        public void PartnerLookupMatchesJoinedTextByKindAndReturnsLongAsInt32()
        {
            var db = TestSupport.FreshDb();
            Data.Office(db, "B001", "가나상사", "1", "02-111-2222");
            Data.Office(db, "S001", "다라상사", "2", "031-333-4444");
            Data.Office(db, "X001", "마바상사", "3", "051-555-6666");

            // ocode+onames+oname+ophone like '%'+?+'%': the phone number matches as well as the name.
            DataTable found = db.quick_search_office("111-2222", "", 2);
            Assert.Equal("가나상사", found.Rows.Cast<DataRow>().Single()["name"]);
            Assert.IsType<int>(found.Rows[0]["num"]);
            Assert.Equal(new[] { "가나상사", "마바상사" }, db.quick_search_office("상사", "매입", 2).Rows.Cast<DataRow>().Select(r => r["name"]));
            Assert.Equal(new[] { "다라상사", "마바상사" }, db.quick_search_office("상사", "매출", 2).Rows.Cast<DataRow>().Select(r => r["name"]));
        }
    }
}
