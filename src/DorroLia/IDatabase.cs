/*
 * Declares the connect, disconnect, query-into-DataTable and non-query operations that DbOracle
 * implements.
 */
namespace DorroLia
{
    internal interface IDatabase
    {
         bool ConnectDatabase(string pConnection);
         bool DisConnectDatabase();
         long OpenSnapShot(ref System.Data.DataTable dt, string SQLText, string SQLName, long pMaxRecords);
         long RunSQL(string SQLText);
    }
}
