using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PluginInterface.DTO;
using PluginInterface.General;

namespace PluginInterface
{
    /// <summary>A plug-in: a public class implementing this in a DLL of the program's Plugins folder.</summary>
    public interface IPlugin
    {
        /// <summary>Exchange name to its ExchangeHelperProperties.</summary>
        Dictionary<string, object> ExchangeHelperDetails { get; set; }
        /// <summary>Exchange name to its symbol table.</summary>
        Dictionary<string, DataTable> ExchangeHelper { get; set; }
        Dictionary<string, List<string>> ExchangeSYmbols { get; set; }
        Settings.Configuration InitialSettings { get; set; }
        Form MainForm { get; set; }
        Icon AppIcon { get; set; }
        string Misc1 { get; set; }
        /// <summary>Menu items for the program's Surveillance menu.</summary>
        List<ToolStripItem> GetControl { get; }
        List<ToolStripItem> GetShotCutMenu { get; }
        List<ToolStripItem> GetMenu { get; }
        /// <summary>Settings page title to its page (an IPluginSettings).</summary>
        Dictionary<string, object> SettingsForms { get; }

        void Initialize();
        /// <summary>Runs a stored procedure: each key is "name|value", its value the parameter's type.</summary>
        ResponceDto GetData(Dictionary<string, DbType> parameters, string procedure, string database, string schema);
        void BpUPdation(double bp, string product, string userCode);
        void AddNewClient(DataRow client);
        void RMSMessage(MarginLossRequest request);
        void RMSMessage(SquareOffRequest request);
        void RMSMessage(GenerateCancelOrderRequest request);
        bool SaveToXml();
        void ApplicationClose();
    }

    /// <summary>A plug-in's page in the program's settings dialog.</summary>
    public interface IPluginSettings
    {
        void setSettings();
    }

    /// <summary>Separators of report requests: "db" Key "procedure" Value "param" Field "value" Key ...</summary>
    public enum Constants_Methodname
    {
        Value_Control = 29,
        Key_Control = 30,
        Field_Control = 31
    }

    /// <summary>Column keys of the market-by-price depth grid (the keys MBAForm writes literally).</summary>
    public static class FormatTable
    {
        public const string colAvgPrice = "6";
        public const string colASpreadSell = "8";
        public const string colSpreadSell = "9";
        public const string colBestBuyQty = "74";
    }

    /// <summary>Column keys of the market-by-price values grid (the keys MBAForm writes literally).</summary>
    public static class FormatTableSpreadmbp
    {
        public const string colLabelHeader = "0", colGorLHeader = "0", colMTMPosHeader = "3";
        public const string colOpenHeader = "2", colHighHeader = "2", colLowHeader = "2", colClosevalHeader = "2", colPClosevalHeader = "2";
        public const string colNetchgpercentHeader = "4", colNetchgHeader = "4";
    }

    public class ExchangeHelperProperties
    {
        public string SetGetExgName { get; set; }
        public string SetGetExgPrefix { get; set; }
        public string SetGetExgType { get; set; }
        public string SetGetVenue { get; set; }
        public string SetExchangeColor { get; set; }
        public string SetTradetoTradeColor { get; set; }
        public List<string> getsetsegmentNode { get; set; }
    }
}

namespace PluginInterface.Settings
{
    /// <summary>The logged-in user's settings handed to a plug-in.</summary>
    public class Configuration
    {
        public string UserCode { get; set; }
        public string Password { get; set; }
        public string SessionKey { get; set; }
        public int RoleId { get; set; }
        public string Location { get; set; }
        public string TransactionIp { get; set; }
        public string Permissions { get; set; }
        public DataTable ClientDetails { get; set; }
        public Dictionary<int, string> Errorcode { get; set; }
        public int getsetRMS_CANCEL_ORDER { get; set; }
        public int getsetRMS_MARGIN_LOSS { get; set; }
        public int getsetRMS_SQUARE_OFF { get; set; }
    }
}

namespace PluginInterface.General
{
    /// <summary>The result of IPlugin.GetData: ErrorCode 0 with Result, else ErrorCode and Message.</summary>
    public class ResponceDto
    {
        public int ErrorCode { get; set; }
        public DataSet Result { get; set; }
        public string Message { get; set; }
    }

    public class RequestMap
    {
        public int SetGetProductType { get; set; }
    }

    public class OrderDetails
    {
    }
}
