// Part of the login web-service stand-ins: the answer they give to every login, borrow and
// password request, a result table whose only row refuses it.
using System.Data;

namespace Licensing
{
    internal static class RefusedLogin
    {
        internal const string ErrorCode = "-1";

        internal static DataSet Result(string ErrorMessage)
        {
            DataTable table = new DataTable("Result");
            foreach (string column in new string[] { "ErrorCode", "ErrorMessage", "SessionID", "Maintenance_Enddate", "string1", "string2", "PCName", "BorrowEndDate" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Rows.Add(ErrorCode, ErrorMessage, "", "", "", "", "", "");
            DataSet result = new DataSet();
            result.Tables.Add(table);
            return result;
        }
    }
}
