/*
 * Finds plugins under the given path and, when the plugin registered as "Surveillance.dll" is
 * found, hands it per-exchange symbol data, per-exchange helper properties and a configuration
 * built from the signed-in user's session, then calls Initialize. Only after Initialize does the
 * constructor set the plugin's main form and icon and merge its menu items and shortcut buttons
 * into the main window. The static Frm field is shared with the License Usage click handler, which
 * keeps at most one LicenseUsage form open. Any exception is logged, clears Global.newPlugin and
 * resets the toolbar layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using PluginInterface;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

namespace Trading.Plugin
{
    class PluginConnector
    {
        /// <summary>
        /// Static so the License Usage handlers can reach the main window; each construction
        /// overwrites it with the form passed in.
        /// </summary>
        public static MdiTrading Frm = null;
        /// <summary>
        /// Reassigned once per exchange in the constructor; each instance stays reachable through
        /// DictionaryExchangeHelperProperties.
        /// </summary>
        PluginInterface.ExchangeHelperProperties objExchangeHelperProperties;
        OrderInfo objOrderInfo = new OrderInfo();
        PluginInterface.Settings.Configuration objConfiguration = new PluginInterface.Settings.Configuration();
        private Dictionary<string, object> m_settingForm = new Dictionary<string, object>();
        /// <summary>
        /// Keyed by the same keys as MdiTrading.CurrentExchanges and handed to the plugin as
        /// ExchangeHelperDetails.
        /// </summary>
        Dictionary<string, object> DictionaryExchangeHelperProperties = new Dictionary<string, object>();
        PluginInterface.General.ResponceDto objReturnDetails = new PluginInterface.General.ResponceDto();

        /// <summary>
        /// newPlugin is passed by ref, so FindPlugins can replace the caller's variable.
        /// </summary>
        public PluginConnector(MdiTrading p_Trading, string Path,ref Trading.Types.AvailablePlugin newPlugin)
        {
            try
            {
                Frm = p_Trading;
               // Discovery runs before the lookup below; an exception here goes straight to the
               // catch block.
               Global.Plugins.FindPlugins(Path, ref newPlugin);
  
                //Surveillance
                Trading.Types.AvailablePlugin ObjSurveillancePlugin = Global.Plugins.AvailablePlugins.Find("Surveillance.dll");
                if (ObjSurveillancePlugin != null)
                {
                    foreach (string Key in MdiTrading.CurrentExchanges.Keys)
                    {
                        MdiTrading.ExchangeSymbols.Add(Key, MdiTrading.CurrentExchanges[Key].getDataTable());
                        MdiTrading.ExchangeSymbolsList.Add(Key, MdiTrading.CurrentExchanges[Key].getList());
                    }
                    foreach (string Key in MdiTrading.CurrentExchanges.Keys)
                    {
                        // A new instance per exchange, so each dictionary entry holds its own
                        // values rather than one shared object.
                        objExchangeHelperProperties = new PluginInterface.ExchangeHelperProperties();
                        ExchangeHelper objExchangeHelper = MdiTrading.CurrentExchanges[Key];
                        // Copies name, prefix, type, venue, colours and segments from the
                        // application's helper into the PluginInterface type the plugin receives.
                        objExchangeHelperProperties.SetGetExgName = objExchangeHelper.SetGetExgName;
                        objExchangeHelperProperties.SetGetExgPrefix = objExchangeHelper.SetGetExgPrefix;
                        objExchangeHelperProperties.SetGetExgType = objExchangeHelper.SetGetExgType;
                        objExchangeHelperProperties.SetGetVenue = objExchangeHelper.SetGetVenue;
                        objExchangeHelperProperties.SetExchangeColor = objExchangeHelper.SetExchangeColor;
                        objExchangeHelperProperties.SetTradetoTradeColor = objExchangeHelper.SetTradetoTradeColor;
                        objExchangeHelperProperties.getsetsegmentNode = objExchangeHelper.SetGetSegments;
                        DictionaryExchangeHelperProperties.Add(Key, objExchangeHelperProperties);
                    }
                    // The plugin gets three collections keyed by exchange: helper properties,
                    // symbol data tables and symbol lists.
                    ObjSurveillancePlugin.Instance.ExchangeHelperDetails = DictionaryExchangeHelperProperties;
                    ObjSurveillancePlugin.Instance.ExchangeHelper = MdiTrading.ExchangeSymbols;
                    ObjSurveillancePlugin.Instance.ExchangeSYmbols = MdiTrading.ExchangeSymbolsList;
                    DataTable m_CustomerDetails;
                    // Client details go only to role IDs of 20 or more; for example, role 15
                    // leaves ClientDetails null.
                    if (MdiTrading.UserDetails.GetRoleID() >= 20)
                        m_CustomerDetails = ClientDetails.ClientDtl;
                    else
                        m_CustomerDetails = null;
                    objConfiguration.RoleId = Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID);
                    objConfiguration.UserCode = MdiTrading.UserDetails.m_UserCode;
                    objConfiguration.TransactionIp = MdiTrading.TransactionIP.ToString();
                    objConfiguration.Location = MdiTrading.userLocation;
                    objConfiguration.SessionKey = MdiTrading.OmsSesssionKey;
                    objConfiguration.Permissions = MdiTrading.Permissions;
                    objConfiguration.Password = MdiTrading.UserDetails.m_Pwd;
                    objConfiguration.Errorcode = MdiTrading.ErrCodes.m_Errorcode;
                    objConfiguration.getsetRMS_CANCEL_ORDER = 70;
                    objConfiguration.getsetRMS_MARGIN_LOSS = 67;
                    objConfiguration.getsetRMS_SQUARE_OFF = 69;
                    objConfiguration.ClientDetails = m_CustomerDetails;
                    // Settings must be assigned before Initialize so the plugin starts with the
                    // session values.
                    ObjSurveillancePlugin.Instance.InitialSettings = objConfiguration;

                    ObjSurveillancePlugin.Instance.Initialize();


                    ObjSurveillancePlugin.Instance.MainForm = p_Trading;
                    ObjSurveillancePlugin.Instance.AppIcon = p_Trading.Icon;

                    // Counts disabled plugin menu items; the Surveillance menu is made visible
                    // only if at least one item is not disabled.
                    int Item_Disable = 0;


                    if (ObjSurveillancePlugin.Instance.GetControl != null )
                    {
                        ToolStripItem[] MyMenuList = new ToolStripItem[ObjSurveillancePlugin.Instance.GetControl.Count];
                        for (int z = 0; z < ObjSurveillancePlugin.Instance.GetControl.Count; z++)
                        {
                                MyMenuList[z] = ObjSurveillancePlugin.Instance.GetControl[z];
                                   // If reading Enabled throws, that item is simply not counted as
                                   // disabled.
                                   try
                        {
                            if (ObjSurveillancePlugin.Instance.GetControl[z].Enabled == false)
                            {
                                Item_Disable = Item_Disable + 1;

                            }
                        }
                        catch { }
                        }
                                       try
                        {
                        // For example, 4 items with 4 disabled leave visibility unchanged, while 4
                        // items with 1 disabled show the menu; if the comparison throws, the menu
                        // is shown anyway.
                        if(ObjSurveillancePlugin.Instance.GetControl.Count != Item_Disable)
                            p_Trading.mnuSurveillance.Visible = true;
                        }
                        catch
                        {
                            p_Trading.mnuSurveillance.Visible = true;
                        }
                        // All items are added, disabled ones included.
                        p_Trading.mnuSurveillance.DropDownItems.AddRange(MyMenuList);

                        // Role IDs of 15 or less get a License Usage entry, placed in the
                        // drop-down of the fourth item (index 3) of the Surveillance menu.
                        if (MdiTrading.UserDetails.GetRoleID() <= 15)
                        {
                            ToolStripMenuItem mnuLicenceUsage = new ToolStripMenuItem();
                            mnuLicenceUsage.Name = "LicenseUsage";
                            mnuLicenceUsage.Text = "License Usage";
                            mnuLicenceUsage.Click += new EventHandler(ObjLicenceUsage_Click);
                            (((ToolStripMenuItem)(p_Trading.mnuSurveillance.DropDownItems[3])).DropDown).Items.Add(mnuLicenceUsage);
                        }
                    }
                    if (ObjSurveillancePlugin.Instance.GetShotCutMenu != null)
                    {

                        // Each shortcut is made icon-only by clearing its text and setting image
                        // display style before it joins the shortcut strip.
                        for (int i = 0; i < ObjSurveillancePlugin.Instance.GetShotCutMenu.Count; i++)
                        {
                            ObjSurveillancePlugin.Instance.GetShotCutMenu[i].Text = "";
                            ObjSurveillancePlugin.Instance.GetShotCutMenu[i].DisplayStyle = ToolStripItemDisplayStyle.Image;
                            p_Trading.toolStripShotcutMenus.Items.Add(ObjSurveillancePlugin.Instance.GetShotCutMenu[i]);

                        }
                        // Inserts the fourth item of the plugin's GetMenu at position 8 of the
                        // main tool strip.
                        p_Trading.tstripMain.Items.Insert(8, ObjSurveillancePlugin.Instance.GetMenu[3]);
                    }

                }
            }
            catch (Exception ret)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in PluginConnector() in PluginConnector:" + ret.Message.ToString() + ret.StackTrace);
                // SizeChangeStatus is set true around the layout changes and false afterwards; the
                // panel height goes to 50 and the shortcut strip moves to (5, 0).
                Global.newPlugin = null;
                p_Trading.SizeChangeStatus = true;
                p_Trading.tspDRABEVOPanel.Height = 50;
                p_Trading.toolStripShotcutMenus.Location = new Point(5, 0);
                p_Trading.SizeChangeStatus = false;
            }
        }

        void ObjLicenceUsage_Click(object sender, EventArgs e)
        {
            // Does nothing while the active workspace's name starts with "Start Page".
            if (MdiTrading.m_ActiveWorkSpc.GetName().StartsWith("Start Page")) return;

            // Keeps a single LicenseUsage form: creates it only when none is open, otherwise
            // brings the existing one to the front.
            if (Frm.m_LicenseUsage == null)
            {
                Frm.m_LicenseUsage = new LicenseUsage(Frm);
                Frm.m_LicenseUsage.Top = 0;
                Frm.m_LicenseUsage.Left = 0;
                Frm.m_LicenseUsage.Icon = MdiTrading.Appl_Ion;
                // The closing handler clears the reference, so the next click creates a fresh
                // form.
                Frm.m_LicenseUsage.FormClosing += new FormClosingEventHandler(LicenseUsage_FormClosing);
                Frm.m_LicenseUsage.Show();
            }
            else
                Frm.m_LicenseUsage.BringToFront();
                

        }
        void LicenseUsage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the reference lets ObjLicenceUsage_Click create a fresh form on the next
            // click.
            Frm.m_LicenseUsage = null;
        }

    }
}
