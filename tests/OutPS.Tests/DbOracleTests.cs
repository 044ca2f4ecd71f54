/*
 * Calls DbOracle directly against the database at localhost/orcl. RunSQL should give the count of
 * affected rows, or -1 with ErrorMessage set. A second OpenSnapShot under the same table name
 * should replace the earlier rows. The SelectTrans values Begin, Rollback and Commit should
 * control whether an insert lasts. TEST_TRN is the only row the tests add, and each test removes
 * it again.
 */
using System.Data;
using DorroLia;
using Xunit;

namespace OutPS.Tests
{
    public class DbOracleTests
    {
        private const string Insert =
            "INSERT INTO USER_OBJECTS VALUES ('TEST_TRN', 'PROCEDURE', CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, 'VALID')";
        private const string Delete = "DELETE FROM USER_OBJECTS WHERE OBJECT_NAME = 'TEST_TRN'";

        private static DbOracle Connect()
        {
            DbOracle db = new DbOracle();
            // The data source is parsed as host/database, here host localhost and database orcl.
            Assert.True(db.ConnectDatabase("User Id=outps; Password=outps; Data Source=localhost/orcl"));
            return db;
        }

        private static long Count(DbOracle db)
        {
            DataTable dt = null;
            // The count query yields exactly one row, so OpenSnapShot returns 1 and dt holds the
            // table named Count.
            Assert.Equal(1, db.OpenSnapShot(ref dt,
                "SELECT COUNT(*) FROM USER_OBJECTS WHERE OBJECT_NAME = 'TEST_TRN'", "Count", 0L));
            // The count is read by position, so the column name does not matter, and Convert copes
            // with whatever numeric type the provider hands back.
            return System.Convert.ToInt64(dt.Rows[0][0]);
        }

        [Fact]
        public void RunSQL_ReturnsRowsAffectedOrMinusOneWithMessage()
        {
            DbOracle db = Connect();
            try
            {
                Assert.Equal(1, db.RunSQL(Insert));
                Assert.Equal(1, db.RunSQL(Delete));

                Assert.Equal(-1, db.RunSQL("DELETE FROM NO_SUCH_TABLE"));
                // PostgreSQL folds the unquoted table name to lower case in its error text, which
                // is why the check looks for it in lower case.
                Assert.Contains("no_such_table", db.ErrorMessage);
            }
            finally
            {
                db.DisConnectDatabase();
            }
        }

        [Fact]
        public void OpenSnapShot_SameNameAgainHoldsOnlyTheNewRows()
        {
            DbOracle db = Connect();
            try
            {
                DataTable dt = null;
                // The first snapshot fills UserObjects with every object; the second, under the
                // same name, returns 1 and dt then holds only GET_TAX, so the earlier rows are not
                // kept.
                db.OpenSnapShot(ref dt, "SELECT OBJECT_NAME FROM USER_OBJECTS", "UserObjects", 0L);
                Assert.Equal(1, db.OpenSnapShot(ref dt,
                    "SELECT OBJECT_NAME FROM USER_OBJECTS WHERE OBJECT_TYPE = 'FUNCTION'", "UserObjects", 0L));
                Assert.Equal("GET_TAX", Assert.Single(dt.Select())[0]);
            }
            finally
            {
                db.DisConnectDatabase();
            }
        }

        [Fact]
        public void SelectTrans_RollbackUndoesAndCommitKeeps()
        {
            DbOracle db = Connect();
            try
            {
                db.SelectTrans = cTrn.Begin;
                db.RunSQL(Insert);
                // Inside the open transaction the same connection already sees its uncommitted
                // insert, and after Rollback the count drops back to 0.
                Assert.Equal(1, Count(db));
                db.SelectTrans = cTrn.Rollback;
                Assert.Equal(0, Count(db));

                db.SelectTrans = cTrn.Begin;
                db.RunSQL(Insert);
                db.SelectTrans = cTrn.Commit;
                // A second, separate connection sees the row, which proves Commit made it lasting.
                DbOracle other = Connect();
                Assert.Equal(1, Count(other));
                other.DisConnectDatabase();
            }
            finally
            {
                // Delete runs even when an assertion fails, so the row committed above does not
                // leak into later runs.
                db.RunSQL(Delete);
                db.DisConnectDatabase();
            }
        }
    }
}
