/*
 * Checks the program's plugin loader against temporary folders. The test assembly carries an
 * IPlugin implementation with inert members, and one test copies that assembly in under the file
 * name Surveillance.dll. Global.Plugins.FindPlugins scans a folder and sets its ref argument, and
 * the tests compare that argument with what AvailablePlugins.Find returns for the same file name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PluginInterface;
using PluginInterface.DTO;
using PluginInterface.General;
using Trading.Plugin;
using Xunit;

namespace Trading.Tests.PluginInterfaceTests
{
    /// <summary>
    /// Each property has no behaviour, and each method does nothing or returns null or false, so
    /// the loader only needs to find a type implementing IPlugin in the copied assembly and create
    /// it.
    /// </summary>
    public class SurveillanceStandIn : IPlugin
    {
        public Dictionary<string, object> ExchangeHelperDetails { get; set; }
        public Dictionary<string, DataTable> ExchangeHelper { get; set; }
        public Dictionary<string, List<string>> ExchangeSYmbols { get; set; }
        public global::PluginInterface.Settings.Configuration InitialSettings { get; set; }
        public Form MainForm { get; set; }
        public Icon AppIcon { get; set; }
        public string Misc1 { get; set; }
        public List<ToolStripItem> GetControl { get { return null; } }
        public List<ToolStripItem> GetShotCutMenu { get { return null; } }
        public List<ToolStripItem> GetMenu { get { return null; } }
        public Dictionary<string, object> SettingsForms { get { return null; } }
        public void Initialize() { }
        public ResponceDto GetData(Dictionary<string, DbType> parameters, string procedure, string database, string schema) { return null; }
        public void BpUPdation(double bp, string product, string userCode) { }
        public void AddNewClient(DataRow client) { }
        public void RMSMessage(MarginLossRequest request) { }
        public void RMSMessage(SquareOffRequest request) { }
        public void RMSMessage(GenerateCancelOrderRequest request) { }
        public bool SaveToXml() { return false; }
        public void ApplicationClose() { }
    }

    public class PluginLoaderTests
    {
        /// <summary>
        /// A GUID in the folder name gives every call its own empty folder, so one test never scans
        /// another's files.
        /// </summary>
        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Plugins-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void EmptyPluginsFolderLoadsNoPlugin()
        {
            Types.AvailablePlugin plugin = null;
            // With no DLL in the folder, the ref argument stays null and the shared list has no
            // entry under Surveillance.dll.
            Global.Plugins.FindPlugins(NewFolder(), ref plugin);
            Assert.Null(plugin);
            Assert.Null(Global.Plugins.AvailablePlugins.Find("Surveillance.dll"));
        }

        [Fact]
        public void PluginDllIsFoundByFileNameAndInstantiated()
        {
            string dir = NewFolder();
            // The test assembly's own file, which holds SurveillanceStandIn, is copied under the
            // plugin's file name because the lookup below goes by that file name.
            File.Copy(typeof(SurveillanceStandIn).Assembly.Location, Path.Combine(dir, "Surveillance.dll"));
            Types.AvailablePlugin plugin = null;
            Global.Plugins.FindPlugins(dir, ref plugin);
            Types.AvailablePlugin found = Global.Plugins.AvailablePlugins.Find("Surveillance.dll");
            Assert.Same(plugin, found);
            // The types are compared by full name, not by identity, because the instance may come
            // from the copied file loaded on its own, whose Type object can differ from
            // typeof(SurveillanceStandIn).
            Assert.Equal(typeof(SurveillanceStandIn).FullName, found.Instance.GetType().FullName);
        }
    }
}
