/*
 * Base class holding the error text that DbOracle's catch blocks store, plus the cTrn values that
 * drive its SelectTrans setter.
 */
namespace DorroLia
{
    internal class SG_Database
    {
        protected string m_ErrorMessage;

        //エラーメッセージ
        public string ErrorMessage
        {
            get { return m_ErrorMessage; }
        }
        public string GetDatabaseName()
        {
            return null;
        }
    }

    public enum cTrn
    {
        Begin = 1,
        Commit = 2,
        Rollback = 3
    }
}
