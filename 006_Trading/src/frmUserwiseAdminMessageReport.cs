/*
 * Shows a grid report of research or admin messages for a chosen date range. SendQuery builds a
 * delimited procedure-call string from the radio choice, the venue combo, the view-all box and the
 * date pickers. It sends that string through MdiTrading.ltOMSService and passes the returned
 * Result table to FillOrder, which writes one grid row per data row. Load, the Refresh button and
 * each radio switch all run SendQuery. Clicking a grid row stores that row's text in strmsg, which
 * the send-message dialog receives, and role ID 25 unlocks the extra filters, columns and menu
 * items set up in the constructor.
 */
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Form whose grid fgcAdminMessage is refilled on every query; header row 0 is kept and data
    /// rows start at 1.
    /// </summary>
    public class frmUserwiseAdminMessageReport : System.Windows.Forms.Form
    {
        #region Events
        /// <summary>
        /// Occurs when DetailsButton is clicked
        /// A fill order function is called and orders are filled for that user accordingly
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetails_Click(object sender, System.EventArgs e)
        {
            // Refresh reruns the query with the current filter settings.
            SendQuery();
        }

        /// <summary>
        /// Builds and sends one report request, then fills the grid or reports why it could not.
        /// The grid is cut back to its header row first, so a rejected date range or a failed
        /// request leaves it empty.
        /// </summary>
        public void SendQuery()
        {
            try
            {

                fgcAdminMessage.Rows = 1;
                DataTable DtOrders = null;
               
                // The request carries the session key from MdiTrading and fixed method and
                // message-type numbers, and setInitRequest(true) is set on every call.
                OMSGeneralReportRequestDTO generalReportRequestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
               
                generalReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                generalReportRequestDTO.setMethodName(45);
                generalReportRequestDTO.getDTOHeader().setMessageType(83);
                generalReportRequestDTO.setInitRequest(true);

                string strQuery = "";
                // TimeSpan.Days truncates toward zero, so only a To value at least a full day
                // before From is rejected. For example, From 10:00 and To 09:00 on the same day
                // give -1 hour, which is Days 0, so the query goes ahead.
                TimeSpan tempspan = dtpTo.Value.Subtract(dtpfrom.Value);
                if (tempspan.Days < 0)
                {
                    MessageBox.Show("To Date should be greater than From Date", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }

                if (radAdminmessage.Checked == true)
                {
                    // Each parameter is written as name, char 31, value, char 30, and char 29
                    // separates the procedure part from the parameters. This admin branch prefixes
                    // the procedure with defaultDB and char 30, passes the login ID as both user
                    // codes, and fills the rest with blanks or zeros. Dates go out as yyyy-MM-dd,
                    // whatever format the pickers display.
                    strQuery = "defaultDB" + (char)30 + "FLIP_FE_REPORT_FLIP_SPGETUSERWISEADMINMESSAGE" + (char)29 +
                                 "p_Usercode" + (char)31 + MdiTrading.loginID + (char)30
                                 + "p_EnteringUsercode" + (char)31 + MdiTrading.loginID + (char)30
                                 + "p_MessageType" + (char)31 + " " + (char)30
                                 + "p_SerialNo" + (char)31 + 0 + (char)30
                                 + "p_FromDate" + (char)31 + dtpfrom.Value.ToString("yyyy-MM-dd") + (char)30
                                 + "p_ToDate" + (char)31 + dtpTo.Value.ToString("yyyy-MM-dd") + (char)30
                                 + "p_RoleId" + (char)31 + MdiTrading.UserDetails.GetRoleID() + (char)30
                                 + "p_Report" + (char)31 + 0 + (char)30
                                 + "MISC1" + (char)31 + " " + (char)30
                                 + "MISC2" + (char)31 + " " + (char)30
                                 + "MISC3" + (char)31 + " " + (char)30
                                 + "MISC4" + (char)31 + " " + (char)30
                                 + "MISC5" + (char)31 + " " + (char)30;
                }
                else
                {
                    // A single space stands for no venue filter; it is kept when the combo is
                    // hidden or shows ALL.
                    string p_venue = " ";
                    if (cmbVenue.Visible)
                    {
                        if (this.cmbVenue.SelectedItem.ToString() != "ALL")
                        {
                            p_venue = this.cmbVenue.SelectedItem.ToString();
                        }
                    }
                    
                    // The view-all box only counts when it is visible, which the constructor
                    // allows only for role ID 25. A checked or hidden box sends a blank
                    // P_USERCODE; only a visible, unchecked box limits the report to the login ID.
                    if (chkviewall.Visible)
                    {
                        if (chkviewall.Checked == true)
                        {
                            strQuery = "MESSENGER_SPGETMESSAGE"
                            + (char)29 + "P_USERCODE" + (char)31 + " " + (char)30
                            + "P_VENUECODE" + (char)31 + p_venue + (char)30
                            + "P_FROMDATE" + (char)31 + dtpfrom.Value.ToString("yyyy-MM-dd") + (char)30
                            + "P_TODATE" + (char)31 + dtpTo.Value.ToString("yyyy-MM-dd") + (char)30;
                        }
                        else
                        {
                            strQuery = "MESSENGER_SPGETMESSAGE"
                + (char)29 + "P_USERCODE" + (char)31 + MdiTrading.loginID + (char)30
                + "P_VENUECODE" + (char)31 + p_venue + (char)30
                + "P_FROMDATE" + (char)31 + dtpfrom.Value.ToString("yyyy-MM-dd") + (char)30
                + "P_TODATE" + (char)31 + dtpTo.Value.ToString("yyyy-MM-dd") + (char)30;
               
                        }
                    }
                    else
                    {
                        strQuery = "MESSENGER_SPGETMESSAGE"
                        + (char)29 + "P_USERCODE" + (char)31 + " " + (char)30
                        + "P_VENUECODE" + (char)31 + p_venue + (char)30
                        + "P_FROMDATE" + (char)31 + dtpfrom.Value.ToString("yyyy-MM-dd") + (char)30
                        + "P_TODATE" + (char)31 + dtpTo.Value.ToString("yyyy-MM-dd") + (char)30;
                    }
                }
                generalReportRequestDTO.setGeneralReportStr(strQuery);
                // The service call returns a ReportResponse whose header holds the error code
                // checked below.
                ReportResponse reportResponse = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(generalReportRequestDTO);
                
               
                // Code 0 means success, and the table named Result is read from the returned
                // dataset. A positive code found in MdiTrading.ErrCodes is shown in a message box;
                // any other code leaves the cleared grid with no message.
                if (reportResponse.getDTOHeader().getErrorCode() == 0)
                {
                    DtOrders = reportResponse.getDataset().Tables["Result"];
      
                    if (DtOrders.Rows.Count > 0)
                    {
                        FillOrder(DtOrders);
                    }
                    else
                    {
                        // An empty result only updates the parent window's status bar; no dialog
                        // is shown.
                        mdifrm.SetStausMessage("No Data Found.", Color.Red);
                    }
                }
                else if (reportResponse.getDTOHeader().getErrorCode() > 0 && MdiTrading.ErrCodes.m_Errorcode.ContainsKey(reportResponse.getDTOHeader().getErrorCode()))
                {
                    fgcAdminMessage.Rows = 1;
                    MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[reportResponse.getDTOHeader().getErrorCode()], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Keeps the workspace reference supplied by the caller.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            this.pWrkSpc = aWrkSpc;
        }

        /// <summary>
        /// Returns the row's value for fieldName, or an empty string when the table lacks that
        /// column or the cell is DBNull. Callers can therefore call ToString on the result without
        /// a null check; for example, a row whose MESSAGE is null yields an empty string.
        /// </summary>
        object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object val = null;
            string strVal = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                val = rw[fieldName];
            }
            else
            {
                val = strVal;
            }
            return val;
        }

        /// <summary>
        /// Writes each data row into the next grid row, counting nRow from 1 below the header, then
        /// autosizes row heights for the wrapped message text. Grid column keys such as venuecode
        /// and LaseUpdatedTime must match the names in the designer's ColumnInfo. An exception
        /// stops the filling, is written to the error log, and leaves the rows already added.
        /// </summary>
        public void FillOrder(DataTable ordData)
        {
            try
            {
                this.fgcAdminMessage.Rows = 1;
                this.fgcAdminMessage.BringToFront();

                Int32 nRow = 1;
                string message;
                string venueCode;
                string scripCode;

                foreach (DataRow rw in ordData.Rows)
                {

                    // AddItem appends a blank row so that SetData at nRow has a target; nRow and
                    // the grid's row count move in step.
                    this.fgcAdminMessage.AddItem("");
                    venueCode = CommonModule.GetVal(rw, "VenueCode", ordData).ToString();
                    scripCode = CommonModule.GetVal(rw, "VenueScripCode", ordData).ToString();
                    message = GetVal(rw, "MESSAGE", ordData).ToString().Trim();

                    
                    this.fgcAdminMessage.SetData(nRow, "Message", message);
                    this.fgcAdminMessage.SetData(nRow, "venuecode", venueCode);
                    this.fgcAdminMessage.SetData(nRow, "scripcode", scripCode);
                    this.fgcAdminMessage.SetData(nRow, "usercode", CommonModule.GetVal(rw, "USERCODE", ordData).ToString());
                    this.fgcAdminMessage.SetData(nRow, "symbol", CommonModule.GetVal(rw, "SECURITYCODE", ordData).ToString());
                    this.fgcAdminMessage.SetData(nRow, "message", CommonModule.GetVal(rw, "MESSAGE", ordData).ToString().Trim());
                    this.fgcAdminMessage.SetData(nRow, "scripcode", scripCode);
                    this.fgcAdminMessage.SetData(nRow, "instramenttype", CommonModule.GetVal(rw, "INSTRAMENTTYPE", ordData).ToString());
                    this.fgcAdminMessage.SetData(nRow, "expirationdate", CommonModule.GetVal(rw, "EXPIRATIONDATE", ordData).ToString());
                    this.fgcAdminMessage.SetData(nRow, "strikeprice", CommonModule.GetVal(rw, "STRIKEPRICE", ordData).ToString());
                    this.fgcAdminMessage.SetData(nRow, "buysell", CommonModule.GetVal(rw, "BUYSELL", ordData).ToString());
                    this.fgcAdminMessage.SetData(nRow, "validupto", CommonModule.GetVal(rw, "VALIDUPTO", ordData).ToString());
                    this.fgcAdminMessage.SetData(nRow, "Trend", CommonModule.GetVal(rw, "TREND", ordData).ToString());

                    // Admin results show MESSAGINGTIME as received; research results reformat
                    // LASTUPDATEDON.
                    if (radAdminmessage.Checked == true)
                    {
                        this.fgcAdminMessage.SetData(nRow, "LaseUpdatedTime", GetVal(rw, "MESSAGINGTIME", ordData).ToString());
                    }
                    else
                    {
                        DateTime epochtime = new DateTime();
                        string lstUpdatedTime = GetVal(rw, "LASTUPDATEDON", ordData).ToString();
                        // The value is split at the space into a date part and a time part. The
                        // last two characters of the time are dropped, and the pieces are split on
                        // ':' and '-' and read as hour:minute:second and year-month-day. For
                        // example, a time of 10:32:07.0 becomes 10:32:07, giving hour 10, min 32
                        // and sec 7. A failed TryParse leaves 0.
                        string[] arrlastupdatedtime = lstUpdatedTime.Split(' ');
                        if (arrlastupdatedtime.Length >= 2)
                        {
                            arrlastupdatedtime[1] = arrlastupdatedtime[1].Substring(0, arrlastupdatedtime[1].Length - 2);
                            string[] atime = arrlastupdatedtime[1].Split(':');
                            string[] adate = arrlastupdatedtime[0].Split('-');
                            int hour = 0, min = 0, sec = 0, day = 0, month = 0, year = 0;

                            Int32.TryParse(adate[2], out day);
                            Int32.TryParse(adate[1], out month);
                            Int32.TryParse(adate[0], out year);
                        

                            Int32.TryParse(atime[0], out hour);
                            Int32.TryParse(atime[1], out min);
                            Int32.TryParse(atime[2], out sec);

                            // The DateTime is built only from a three-part time; otherwise
                            // epochtime keeps its default value, and that value is displayed.
                            if (atime.Length >= 3)
                            {
                                epochtime = new DateTime(year, month , day,hour, min, sec);
                            }
                            // The output format is dd/MM/yyyy HH:mm:ss under fr-FR culture, which
                            // writes '/' and ':' as the separators.
                            this.fgcAdminMessage.SetData(nRow, "LaseUpdatedTime", epochtime.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.CreateSpecificCulture("fr-FR")));
                        }
                        else
                        {
                            // A value without a space is shown unchanged.
                            this.fgcAdminMessage.SetData(nRow, "LaseUpdatedTime", GetVal(rw, "LASTUPDATEDON", ordData).ToString());
                        }
                    }
                    nRow++;
                }
                this.fgcAdminMessage.AutoSizeRows();
               
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in filling Grid in Admin Message Report:-" + ex.Message);
            }
        }

        /// <summary>
        /// Occurs when CloseButton is clicked
        /// Form Closes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Occurs when Esc key is pressed
        /// Form Closes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUserwiseAdminMessageReport_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The form has KeyPreview set, so Escape reaches this handler even while the grid has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Occurs when Form UserwiseAdminMessageReport is Loaded
        /// The query is sent to fill in the flex grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUserwiseAdminMessageReport_Load(object sender, System.EventArgs e)
        {
            // The first query runs on Load, after the constructor has filled the venue combo and
            // set control visibility, so SendQuery sees the final filter state.
            SendQuery();
            
            // When a theme is named, the grid colours come from that theme's DicTeamsettings
            // entry, stored as integer strings for Color.FromArgb, and the background image is
            // looked up by name in the resources. Without a theme, SaveAndRestore3 applies its
            // default colours, and the helper is created first if it is missing.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                fgcAdminMessage.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcAdminMessage.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                this.fgcAdminMessage.BackColor = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                fgcAdminMessage.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
            }
            else
            {
                if (saveandrestre == null)
                    saveandrestre = new SaveAndRestore3();
                saveandrestre.setDefaultColorSetting(fgcAdminMessage, null, null, null);
             }
        }
        /// <summary>
        /// Records the visible row range before scrolling, so that AfterScroll resizes only those
        /// rows.
        /// </summary>
        private void fgcAdminMessage_BeforeScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            top = this.fgcAdminMessage.TopRow;
            bottom = this.fgcAdminMessage.BottomRow;
        }

        private void fgcAdminMessage_AfterScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // top and bottom start at 0 and hold the range captured before the scroll; only those
            // rows are resized, not the whole grid.
            if (top > -1 && bottom > -1)
                this.fgcAdminMessage.AutoSizeRows(top, 1, bottom, 2, 1, C1.Win.C1FlexGrid.AutoSizeFlags.None);
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(this.fgcAdminMessage);
        }

        /// <summary>
        /// Asks for a .xls path, prefilled with AdminMessageReport plus the login ID, and saves the
        /// grid with its fixed header cells under the sheet name AdminMessageReport. Cancelling
        /// returns without saving. Both exits reset the working directory to MdiTrading.AppPath
        /// because the file dialog can change it, and errors are logged.
        /// </summary>
        private void ExporttoExcel(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGrid)
        {
            try
            {
                string savePath = "";

                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.AddExtension = true;
                saveFileDlg.CheckPathExists = true;
                saveFileDlg.Filter = "Excel Workbooks (*.xls) | *.xls";
                saveFileDlg.OverwritePrompt = true;
                saveFileDlg.FileName = "AdminMessageReport" + MdiTrading.loginID;
                saveFileDlg.Title = "Save Excel Formatted Report";

                if (savePath.Equals(""))
                {
                    if (saveFileDlg.ShowDialog() == DialogResult.OK)
                        savePath = saveFileDlg.FileName;
                    else
                    {
                        System.Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }

                fgcGrid.SaveExcel(savePath, "AdminMessageReport", C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);

              

                System.Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch (Exception excep)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in export to excel in AdminMessageReport : " + excep.Message.ToString());
            }
        }

        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            // The copy is handed to CommonModule, which takes the grid by reference.
            CommonModule.CopyToExcel(ref fgcAdminMessage);
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, System.EventArgs e)
        {

            // Saves this form's properties through a new SaveAndRestore3.
            SaveAndRestore3 strSFSettings = new SaveAndRestore3();
            strSFSettings.formPropertiesSave(this);
        }

        /// <summary>
        /// Fills the venue combo with ALL first, then adds each key of MdiTrading.CurrentExchanges
        /// and skips duplicates. Selecting index 0 makes ALL the default, so SendQuery finds a
        /// selected item.
        /// </summary>
        public void loadExchange()
        {
            this.cmbVenue.Items.Add("ALL");
            foreach (string venue in MdiTrading.CurrentExchanges.Keys)
            {
                if (!this.cmbVenue.Items.Contains(venue))
                {
                    this.cmbVenue.Items.Add(venue);
                }
            }
            cmbVenue.SelectedIndex = 0;
        }

        /// <summary>
        /// A radio switch fires CheckedChanged on both buttons; only the button becoming checked
        /// queries, so each switch sends one request.
        /// </summary>
        private void radAdminmessage_CheckedChanged(object sender, EventArgs e)
        {
            if (radAdminmessage.Checked == true)
            {
                SendQuery();
            }
        }

        private void radResearchMessage_CheckedChanged(object sender, EventArgs e)
        {
            if (radResearchMessage.Checked == true)
            {
                SendQuery();
            }
        }

        private void fgcAdminMessage_DoubleClick(object sender, EventArgs e)
        {
            // Only role ID 25 opens the send dialog by double-click; for other roles the matching
            // menu item is also hidden.
            if (MdiTrading.UserDetails.GetRoleID() == 25)
            {
                displaysender();
            }
        }

        /// <summary>
        /// Opens frmadminMessage modally with strmsg, the text of the last clicked row, which is
        /// null if no row was clicked. m_adminMessage blocks a second dialog and is cleared when
        /// that dialog starts closing.
        /// </summary>
        private void displaysender()
        {
           
            if (m_adminMessage == null)
            {
               
                m_adminMessage = new frmadminMessage(this.mdifrm);
                m_adminMessage.setAdminmsg(strmsg);
                
                m_adminMessage.FormClosing += new FormClosingEventHandler(m_adminMessage_FormClosed);
                m_adminMessage.ShowDialog(this);
            }
        }
        private void m_adminMessage_FormClosed(object sender, FormClosingEventArgs e)
        {
            m_adminMessage = null;
        }

        private void fgcAdminMessage_Click(object sender, EventArgs e)
        {
            // Stores the row's message and its time on two lines; a negative row gives null.
            int row = this.fgcAdminMessage.Row;
            strmsg = row < 0 ? null : Convert.ToString(this.fgcAdminMessage.GetData(row, "Message"))+System.Environment.NewLine+Convert.ToString(this.fgcAdminMessage.GetData(row, "LaseUpdatedTime"));
           
            
        }

        private void fgcAdminMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking keys as handled keeps keystrokes from reaching the grid; together with
            // KeyPress and KeyPressEdit this keeps the report read-only.
            e.Handled = true;
        }

        private void fgcAdminMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void fgcAdminMessage_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            e.Handled = true;
        }

        private void copyToClipBoardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyoclipboard();
        }

        /// <summary>
        /// Joins the Message and LaseUpdatedTime of each selected row, each value followed by a new
        /// line. Clipboard.SetText rejects an empty string, hence the check, and errors here are
        /// ignored.
        /// </summary>
        private void copyoclipboard()
        {
            try
            {
                string text = "";
                for (int i = 0; i < this.fgcAdminMessage.SelectedRows; i++)
                {
                    int Row = this.fgcAdminMessage.SelectedRow(i);
                    text += this.fgcAdminMessage.GetData(Row, "Message").ToString() + System.Environment.NewLine + this.fgcAdminMessage.GetData(Row, "LaseUpdatedTime").ToString() + System.Environment.NewLine;

                }
                if (text != "")
                    Clipboard.SetText(text);
            }
            catch
            {

            }
        }

        private void sendMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displaysender();
        }

        private void SelectAlltsp_Click(object sender, EventArgs e)
        {
            // Produces the same text as the selected-row copy, but for every data row from 1 to
            // Rows-1, skipping the header row.
            string text = "";
            for (int i = 1; i < this.fgcAdminMessage.Rows; i++)
            {
                text += this.fgcAdminMessage.GetData(i, "Message").ToString() + System.Environment.NewLine + this.fgcAdminMessage.GetData(i, "LaseUpdatedTime").ToString()+System.Environment.NewLine;

            }
            if (text != "")
                Clipboard.SetText(text);

        }

        #endregion

        /// <summary>
        /// Message and time of the last clicked row, passed to the send dialog.
        /// </summary>
        public string strmsg;
        /// <summary>
        /// The open send dialog, or null when none is shown.
        /// </summary>
        public frmadminMessage m_adminMessage;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlQuery;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDetails;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcAdminMessage;
        private SaveAndRestore3 saveandrestre;
        private System.Windows.Forms.ContextMenuStrip ContextmnuReport;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyToExcel;
        private System.Windows.Forms.RadioButton radResearchMessage;
        private System.Windows.Forms.RadioButton radAdminmessage;
        /// <summary>
        /// Visible row range captured in BeforeScroll and used in AfterScroll.
        /// </summary>
        private int top, bottom;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToClipBoardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SelectAlltsp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Maps column names to widths; filled in the constructor.
        /// </summary>
        Dictionary<string, int> m_WidthDict;
        private Workspace pWrkSpc;
        public MdiTrading mdifrm;
        private Label label2;
        private DateTimePicker dtpTo;
        private Label label1;
        private DateTimePicker dtpfrom;
        private CheckBox chkviewall;
        private Label label7;
        private ComboBox cmbVenue;
        /// <summary>
        /// Releases the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Research Message and View All both start checked, and the radio
        /// CheckedChanged handlers are attached only after Checked is set, so no query runs during
        /// construction. The grid starts with only its header row, disallows editing, and selects
        /// rows like a list box, which the selected-row copy relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserwiseAdminMessageReport));
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.chkviewall = new System.Windows.Forms.CheckBox();
            this.dtpfrom = new System.Windows.Forms.DateTimePicker();
            this.radResearchMessage = new System.Windows.Forms.RadioButton();
            this.radAdminmessage = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDetails = new System.Windows.Forms.Button();
            this.fgcAdminMessage = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.ContextmnuReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.SelectAlltsp = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipBoardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.sendMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcAdminMessage)).BeginInit();
            this.ContextmnuReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.Add(this.label7);
            this.pnlQuery.Controls.Add(this.label2);
            this.pnlQuery.Controls.Add(this.dtpTo);
            this.pnlQuery.Controls.Add(this.label1);
            this.pnlQuery.Controls.Add(this.cmbVenue);
            this.pnlQuery.Controls.Add(this.chkviewall);
            this.pnlQuery.Controls.Add(this.dtpfrom);
            this.pnlQuery.Controls.Add(this.radResearchMessage);
            this.pnlQuery.Controls.Add(this.radAdminmessage);
            this.pnlQuery.Controls.Add(this.btnClose);
            this.pnlQuery.Controls.Add(this.btnDetails);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Location = new System.Drawing.Point(0, 0);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(920, 43);
            this.pnlQuery.TabIndex = 28;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(335, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 15);
            this.label7.TabIndex = 128;
            this.label7.Text = "Venue";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(614, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd/MM/yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(640, 12);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(102, 21);
            this.dtpTo.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(462, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "From ";
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(383, 12);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(67, 21);
            this.cmbVenue.TabIndex = 3;
            // 
            // chkviewall
            // 
            this.chkviewall.AutoSize = true;
            this.chkviewall.Checked = true;
            this.chkviewall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkviewall.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkviewall.Location = new System.Drawing.Point(263, 15);
            this.chkviewall.Name = "chkviewall";
            this.chkviewall.Size = new System.Drawing.Size(69, 17);
            this.chkviewall.TabIndex = 2;
            this.chkviewall.Text = "View All";
            this.chkviewall.UseVisualStyleBackColor = true;
            // 
            // dtpfrom
            // 
            this.dtpfrom.CustomFormat = "dd/MM/yyyy";
            this.dtpfrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpfrom.Location = new System.Drawing.Point(505, 12);
            this.dtpfrom.Name = "dtpfrom";
            this.dtpfrom.Size = new System.Drawing.Size(102, 21);
            this.dtpfrom.TabIndex = 4;
            // 
            // radResearchMessage
            // 
            this.radResearchMessage.AutoSize = true;
            this.radResearchMessage.Checked = true;
            this.radResearchMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radResearchMessage.Location = new System.Drawing.Point(7, 13);
            this.radResearchMessage.Name = "radResearchMessage";
            this.radResearchMessage.Size = new System.Drawing.Size(131, 17);
            this.radResearchMessage.TabIndex = 0;
            this.radResearchMessage.TabStop = true;
            this.radResearchMessage.Text = "Research Message";
            this.radResearchMessage.UseVisualStyleBackColor = true;
            this.radResearchMessage.CheckedChanged += new System.EventHandler(this.radResearchMessage_CheckedChanged);
            // 
            // radAdminmessage
            // 
            this.radAdminmessage.AutoSize = true;
            this.radAdminmessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radAdminmessage.Location = new System.Drawing.Point(142, 14);
            this.radAdminmessage.Name = "radAdminmessage";
            this.radAdminmessage.Size = new System.Drawing.Size(114, 17);
            this.radAdminmessage.TabIndex = 1;
            this.radAdminmessage.Text = "Admin Message";
            this.radAdminmessage.UseVisualStyleBackColor = true;
            this.radAdminmessage.CheckedChanged += new System.EventHandler(this.radAdminmessage_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(833, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(62, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDetails
            // 
            this.btnDetails.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetails.Location = new System.Drawing.Point(757, 11);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(62, 23);
            this.btnDetails.TabIndex = 6;
            this.btnDetails.Text = "&Refresh";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // fgcAdminMessage
            // 
            this.fgcAdminMessage.AutoResize = false;
            this.fgcAdminMessage.AutoSizeMode = C1.Win.C1FlexGrid.Classic.AutoSizeSettings.flexAutoSizeRowHeight;
            this.fgcAdminMessage.BackColor = System.Drawing.SystemColors.Control;
            this.fgcAdminMessage.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcAdminMessage.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcAdminMessage.Cols = 21;
            this.fgcAdminMessage.ColumnInfo = resources.GetString("fgcAdminMessage.ColumnInfo");
            this.fgcAdminMessage.ContextMenuStrip = this.ContextmnuReport;
            this.fgcAdminMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcAdminMessage.EditOptions = C1.Win.C1FlexGrid.EditFlags.None;
            this.fgcAdminMessage.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcAdminMessage.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcAdminMessage.ExtendLastCol = true;
            this.fgcAdminMessage.FixedCols = 0;
            this.fgcAdminMessage.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcAdminMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcAdminMessage.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcAdminMessage.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcAdminMessage.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcAdminMessage.Location = new System.Drawing.Point(0, 43);
            this.fgcAdminMessage.Name = "fgcAdminMessage";
            this.fgcAdminMessage.NodeClosedPicture = null;
            this.fgcAdminMessage.NodeOpenPicture = null;
            this.fgcAdminMessage.OutlineCol = -1;
            this.fgcAdminMessage.RowHeightMax = 50;
            this.fgcAdminMessage.Rows = 1;
            this.fgcAdminMessage.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionListBox;
            this.fgcAdminMessage.ShowSort = false;
            this.fgcAdminMessage.Size = new System.Drawing.Size(920, 447);
            this.fgcAdminMessage.StyleInfo = resources.GetString("fgcAdminMessage.StyleInfo");
            this.fgcAdminMessage.TabIndex = 0;
            this.fgcAdminMessage.TabStop = false;
            this.fgcAdminMessage.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcAdminMessage.WordWrap = true;
            this.fgcAdminMessage.Click += new System.EventHandler(this.fgcAdminMessage_Click);
            this.fgcAdminMessage.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.fgcAdminMessage_KeyPressEdit);
            this.fgcAdminMessage.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgcAdminMessage_AfterScroll);
            this.fgcAdminMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fgcAdminMessage_KeyDown);
            this.fgcAdminMessage.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgcAdminMessage_BeforeScroll);
            this.fgcAdminMessage.DoubleClick += new System.EventHandler(this.fgcAdminMessage_DoubleClick);
            this.fgcAdminMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fgcAdminMessage_KeyPress);
            // 
            // ContextmnuReport
            // 
            this.ContextmnuReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportToExcelToolStripMenuItem,
            this.mnuCopyToExcel,
            this.SelectAlltsp,
            this.copyToClipBoardToolStripMenuItem,
            this.toolStripSeparator2,
            this.sendMessageToolStripMenuItem});
            this.ContextmnuReport.Name = "ContextmnuRejectedOrder";
            this.ContextmnuReport.Size = new System.Drawing.Size(181, 148);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exportToExcelToolStripMenuItem.Text = "ExportToExcel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(180, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // SelectAlltsp
            // 
            this.SelectAlltsp.Name = "SelectAlltsp";
            this.SelectAlltsp.Size = new System.Drawing.Size(180, 22);
            this.SelectAlltsp.Text = "Copy All Rows";
            this.SelectAlltsp.Click += new System.EventHandler(this.SelectAlltsp_Click);
            // 
            // copyToClipBoardToolStripMenuItem
            // 
            this.copyToClipBoardToolStripMenuItem.Name = "copyToClipBoardToolStripMenuItem";
            this.copyToClipBoardToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.copyToClipBoardToolStripMenuItem.Text = "Copy Selected Rows";
            this.copyToClipBoardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipBoardToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // sendMessageToolStripMenuItem
            // 
            this.sendMessageToolStripMenuItem.Name = "sendMessageToolStripMenuItem";
            this.sendMessageToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sendMessageToolStripMenuItem.Text = "Send Message";
            this.sendMessageToolStripMenuItem.Click += new System.EventHandler(this.sendMessageToolStripMenuItem_Click);
            // 
            // frmUserwiseAdminMessageReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 490);
            this.Controls.Add(this.fgcAdminMessage);
            this.Controls.Add(this.pnlQuery);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserwiseAdminMessageReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Research/Admin Message Report";
            this.Load += new System.EventHandler(this.frmUserwiseAdminMessageReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUserwiseAdminMessageReport_KeyDown);
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcAdminMessage)).EndInit();
            this.ContextmnuReport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

       

        /// <summary>
        /// Takes the parent MdiTrading window, which supplies the icon, the status bar and the
        /// dialog owner. Both date pickers are capped at the current time. For a role ID other than
        /// 25, the send and copy menu items, the view-all and venue filters, and detail columns
        /// such as venue, symbol and strike price are hidden.
        /// </summary>
        public frmUserwiseAdminMessageReport(MdiTrading frm)
        {
            this.m_WidthDict = new Dictionary<string, int>();
            InitializeComponent();
            this.Icon = frm.Icon;
            this.mdifrm = frm;
            saveandrestre = new SaveAndRestore3();
            this.dtpfrom.MaxDate = System.DateTime.Now;
            this.dtpTo.MaxDate = System.DateTime.Now;

            foreach (C1.Win.C1FlexGrid.Column col in this.fgcAdminMessage.ColumnCollection)
            {
                // A column width of -1 is recorded as 90 in m_WidthDict.
                if (col.Width == -1)
                {
                    m_WidthDict.Add(col.Name, 90);
                }
                else
                {
                    m_WidthDict.Add(col.Name, col.Width);
                }
            }

            fgcAdminMessage.BackColorFixed = SystemColors.Control;
            fgcAdminMessage.BackColorBkg = SystemColors.Control;
            loadExchange();

            if (MdiTrading.UserDetails.GetRoleID() != 25)
            {
                sendMessageToolStripMenuItem.Visible = false;
                SelectAlltsp.Visible = false;
                copyToClipBoardToolStripMenuItem.Visible = false;
                toolStripSeparator2.Visible = false;
                chkviewall.Visible = false;
                label7.Visible = false;
                cmbVenue.Visible = false;

                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("venuecode"), true);
                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("scripcode"), true);
                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("usercode"), true);
                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("symbol"), true);
                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("instramenttype"), true);
                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("expirationdate"), true);
                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("strikeprice"), true);
                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("lastupdatedon"), true);
                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("buysell"), true);
                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("validupto"), true);
                this.fgcAdminMessage.set_ColHidden(this.fgcAdminMessage.ColumnCollection.IndexOf("Trend"), true);
               

            }
        }
    }
}
