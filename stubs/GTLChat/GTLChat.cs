// Stand-in for the GTLChat chat window: it keeps the user's data and answers CloseChat; no chat server is here.
using System.Windows.Forms;

namespace GTLChat
{
    public class GTLChat : Form
    {
        /// <summary>Raised with a request type: 1 asks the host to close the chat, 2 to close and reopen it.</summary>
        public delegate void MessageRecivedDelegate(int ReqType);
        public event MessageRecivedDelegate OnMessageRecived;

        public string AppName, UserCode, TransactionIp, LogPath, AppPath;

        /// <summary>Takes the user's data and opens the chat window (the host shows it no other way).</summary>
        public void SetInitialData(string application, string userCode, string transactionIp, string logPath, string appPath)
        {
            AppName = application;
            UserCode = userCode;
            TransactionIp = transactionIp;
            LogPath = logPath;
            AppPath = appPath;
            Text = application + " Chat - " + userCode;
            Show();
        }

        /// <summary>Hands the request back to the host through OnMessageRecived.</summary>
        public void CloseChat(int reqType)
        {
            if (OnMessageRecived != null) OnMessageRecived(reqType);
        }
    }
}
