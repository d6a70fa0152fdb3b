/*
 * Keeps process-wide database state in static fields. Connect builds an Oracle connection string
 * from the semicolon-separated DBSettings text and records whether a test connection succeeded.
 * DBSettings must be filled, for example through gBLClass.SetPrevDBConnection, before Connect
 * runs. Once ConnectionStatus is true, later Connect calls do nothing, so changing DBSettings
 * afterwards has no effect unless ConnectionStatus goes back to false.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DBTransactionFrameWork;


namespace DBConnection.Class
{
    public static class gModule    
    {
        /// <summary>
        /// Null until Connect runs with ConnectionStatus false; each such run replaces it with a
        /// new Oracle object.
        /// </summary>
        public static IDBOperation IDB_Prev = null;
        public static string PrevPackage = "FLIP_SURVEILLANCELOG";
        public static string CommonPackage = "FLIP_SURVEILLANCE";

        public static string strAppPath;
        public static string strCompanyAddress;

        public static SurvPrevReports survRpt = new SurvPrevReports();

        public static bool ConnectionStatus = false;

        public static string DBSettings = "";

        public static string strMsg;

        public static void SurvPrevReportsConnection(IDBOperation IDB_Con)
        {
        }

        public static string GsTitle = "FLIP SURVEILLANCE";

        public static void Connect()
        {
            try
            {

                if (ConnectionStatus == false)
                {
                    string PrevRptDBSettings = DBSettings;
                    IDB_Prev = new Oracle();
                    IDB_Prev.Schema = "";

                    string strIP = null, strIPAdd = null, strPass = null, strPort = null, strSID = null;

                    string[] strReadIni;

                    strReadIni = PrevRptDBSettings.Split(';');

                    // Parts are taken by position as host, user id, password, port and service
                    // name, so "a;b;c;d;e" gives HOST=a, uid=b, pwd=c, PORT=d and SERVICE_NAME=e.
                    // With fewer than five parts all five stay null and the string is built with
                    // empty values. Parts after the fifth are ignored.
                    if (strReadIni.Length > 4)
                    {
                        strIP = strReadIni[0];
                        strIPAdd = strReadIni[1];
                        strPass = strReadIni[2];
                        strPort = strReadIni[3];
                        strSID = strReadIni[4];
                    }

                    IDB_Prev.ConnectionString = "SERVER=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + strIP + ")(PORT=" + strPort + "))(CONNECT_DATA=(SERVICE_NAME=" + strSID + ")));uid=" + strIPAdd + ";pwd=" + strPass + ";";
                    // These settings go on objDBKeyGenerator through the Oracle type name, so they
                    // are shared through the type and not set on IDB_Prev.
                    Oracle.objDBKeyGenerator.SPName = "spGenerateKey";
                    Oracle.objDBKeyGenerator.UserCode = "GIT";
                    Oracle.objDBKeyGenerator.KeyName = "KeyName";
                    Oracle.objDBKeyGenerator.CompanyID = 1;
                    // Schema is blanked when the object is created and set to PrevPackage only
                    // here, after the connection string.
                    IDB_Prev.Schema = PrevPackage;
                    // A failed test leaves ConnectionStatus false, so the next Connect call
                    // rebuilds the connection from the start.
                    ConnectionStatus = IDB_Prev.TestConnection;
                }
            }
            catch (Exception e)
            {
                // The error is shown in a message box titled with GsTitle and not rethrown, and
                // ConnectionStatus keeps the value it had before.
                MessageBox.Show(e.Message.ToString(), GsTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
