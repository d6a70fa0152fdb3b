/*
 * Shows the active trading venues in a grid and makes the location and circular cells clickable
 * links. On load, the form applies theme colours, reads a detail list for each venue code in the
 * user's venue dictionary, and then asks the OMS report service for venue rows, writing one grid
 * row per result. Moving the mouse decides whether the pointer is over link text and stores that
 * text in a shared field. A mouse press then starts whatever that field holds, so it depends on
 * the move handler having run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;

namespace Trading
{
    public partial class frmVenueDetails : Form
    {
        // member declaration
        private MdiTrading mdimain;
        /// <summary>
        /// Detail list of the venue currently being written to the grid, taken from M_VenueDict
        /// during the fill.
        /// </summary>
        private List<string> L_VenueDet;
        private List<string> M_List;
        /// <summary>
        /// Next grid row to write. Row 0 is the header row, since the designer starts the grid at
        /// one row, so data begins at 1; nothing resets it.
        /// </summary>
        private int row = 1;
        private CompanyInfoReader m_reader = new CompanyInfoReader();
        /// <summary>
        /// Keyed by venue code. Load fills it before FillVenueDetailsGrid reads circular links from
        /// it.
        /// </summary>
        private Dictionary<string, List<string>> M_VenueDict = new Dictionary<string, List<string>>();
        /// <summary>
        /// Link text under the pointer, set by MouseMove and read by MouseDown; null when the
        /// pointer is not over a link cell.
        /// </summary>
        private string link;
        private SaveAndRestore3 saveandrestre;

        //constructor
        public frmVenueDetails(MdiTrading frm)
        {
            // Default needed.
            InitializeComponent();
            // Set Icon
            Icon = MdiTrading.Appl_Ion;
            saveandrestre = new SaveAndRestore3(); saveandrestre.setDefaultColorSetting(fgcVenueDetails, null, null,null);
            mdimain = frm;
        }
        public void FillVenueDetailsGrid()
        {
            try
            {
                
                // Builds a general report request that carries the session key, with
                // initial-request set.
                OMSGeneralReportRequestDTO reqDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                reqDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                reqDTO.setMethodName(45);
                reqDTO.getDTOHeader().setMessageType(83);
                reqDTO.setInitRequest(true);
                // Fields are separated by ASCII control characters: 29 after the procedure name,
                // 31 between each name and its value, and 30 after each pair. The where clause
                // limits results to venues with ACTIVE='Y'.
                String generalReportStr = "FLIP_SURVEILLANCE_SPSEARCH" + Convert.ToChar(29) + "SearchType" + Convert.ToChar(31) + "VENUE" + Convert.ToChar(30) + "INITIALSEARCH" + Convert.ToChar(31) + " " + Convert.ToChar(30) + "WHERECLAUSE" + Convert.ToChar(31) + " V.ACTIVE='Y'" + Convert.ToChar(30) + "DB" + Convert.ToChar(31) + " " + Convert.ToChar(30) + "LangId" + Convert.ToChar(31) + 0 + Convert.ToChar(30);
                reqDTO.setGeneralReportStr(generalReportStr);
                ReportResponse venueResponseDTO = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(reqDTO);
                // Only error code 0 fills the grid; any other code leaves it with just the header
                // and logs nothing.
                if (venueResponseDTO.getErrorCode() == 0)
                {
                    DataTable _dtVenue = venueResponseDTO.getDataset().Tables["Result"];
                    foreach (DataRow dr in _dtVenue.Rows)
                    {
                        // AddItem appends a row, so Rows - 1 and row point at the same new row as
                        // long as the grid held only the header when the fill started.
                        fgcVenueDetails.AddItem("");
                        fgcVenueDetails.SetData(row, "venue", dr["V.VenueCode"]);
                        fgcVenueDetails.SetData(row, "membercode", dr["V.MEMBERCODE"]);
                        // Underline and blue make the location value look like a link, matching
                        // the hand cursor set in MouseMove.
                        fgcVenueDetails.set_Cell(CellPropertySettings.flexcpFont, fgcVenueDetails.Rows - 1, fgcVenueDetails.ColumnCollection.IndexOf("location"), new Font(fgcVenueDetails.Font, FontStyle.Underline));
                        fgcVenueDetails.set_Cell(CellPropertySettings.flexcpForeColor, fgcVenueDetails.Rows - 1, fgcVenueDetails.ColumnCollection.IndexOf("location"), Color.Blue);
                        fgcVenueDetails.SetData(row, "location", dr["V.WEBADDRESS"]);
                        fgcVenueDetails.SetData(row, "SebiRegNo", dr["V.SEBIREGNO"]);
                        if (M_VenueDict.ContainsKey(dr["V.VenueCode"].ToString()))
                        {
                            L_VenueDet = M_VenueDict[dr["V.VenueCode"].ToString()];
                            // Only a list with exactly four entries supplies a circular link,
                            // taken from its fourth element.
                            if (L_VenueDet.Count == 4)
                            {
                                fgcVenueDetails.set_Cell(CellPropertySettings.flexcpFont, fgcVenueDetails.Rows - 1, fgcVenueDetails.ColumnCollection.IndexOf("circular"), new Font(fgcVenueDetails.Font, FontStyle.Underline));
                                fgcVenueDetails.set_Cell(CellPropertySettings.flexcpForeColor, fgcVenueDetails.Rows - 1, fgcVenueDetails.ColumnCollection.IndexOf("circular"), Color.Blue);
                                fgcVenueDetails.SetData(row, "circular", L_VenueDet[3]);
                            }
                        }
                        row++;
                    }

                }

            }
            catch
            {
                // Any exception stops the fill at the current row and logs a fixed message without
                // the exception details.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "fillvenuedetailsgrid");
            }

        }
        private void frmVenueDetails_Load(object sender, EventArgs e)
        {
            fgcVenueDetails.set_ColHidden(fgcVenueDetails.ColumnCollection.IndexOf("Circular"), true);
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                // Theme colours are stored as integer strings and parsed into ARGB values; a
                // non-numeric value throws here.
                fgcVenueDetails.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate)); fgcVenueDetails.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg)); fgcVenueDetails.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
            foreach (string VenueCode in MdiTrading.UserDetails.m_DictionaryVenue.Keys)
            {
                M_List = m_reader.GetVenueDetails(VenueCode);
                // Add throws on a duplicate key, but the keys come from another dictionary, so
                // each is unique.
                M_VenueDict.Add(VenueCode, M_List);
            }
            FillVenueDetailsGrid();

        }



        private void fgcVenueDetails_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                HitTestInfo hit = fgcVenueDetails.HitTest(e.X, e.Y);
                // set 'hand' mouse cursor over the link columns

                bool cursor = false;
                // Cleared on every move so that a press away from a link does not open a stale
                // address.
                link = null;
                if (hit.Type == HitTestTypeEnum.Cell)
                {
                    int colnum = fgcVenueDetails.ColumnCollection.IndexOf("location");
                    int colcircularnum = fgcVenueDetails.ColumnCollection.IndexOf("circular");
                    int index = fgcVenueDetails.MouseCol;
                    if (colnum == index || colcircularnum == index)
                    {
                        link = fgcVenueDetails[hit.Row, hit.Column] as string;
                    }
                    else
                    {
                        link = null;
                    }
                    if (link != null)
                    {

                        using (Graphics g = fgcVenueDetails.CreateGraphics())
                        {

                            // left point of text  
                            Rectangle rcell = fgcVenueDetails.GetCellRect(hit.Row, hit.Column, false);
                            // Example: with a 200-pixel cell and text 80 pixels wide, left is 100
                            // and right is 40, so the hand shows when e.X >= 60 and e.X + 60 <
                            // rcell.Right.
                            int left = rcell.Size.Width / 2;

                            // right point of text
                            int right = (int)g.MeasureString(link, fgcVenueDetails.Font).Width / 2;

                            // test mouse (must be between left and right points)
                            if ((e.X >= (left - right)) && (rcell.Right > (e.X + (left - right))))
                            {
                                cursor = true;
                            }
                        }
                    }
                }
                // set mouse cursor
                Cursor = cursor ? Cursors.Hand : Cursors.Default;
            }
            catch (Exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "VenuedetailsLinksettings");
            }
        }
        private void fgcVenueDetails_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(link))
                {
                    // Process.Start hands the text to the shell, which opens it with its default
                    // handler; failures are logged with the exception message.
                    Process.Start(link);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Venuedetailslinkclick" + ex.Message);

            }
        }
        private void frmVenueDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Marking the key handled keeps Escape from being processed further once the form
                // closes.
                e.Handled = true;
                this.Close();
            }
        }
        private void frmVenueDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the parent's reference so it no longer holds this closed form.
            mdimain.venuedetails = null;
        }
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // A new SaveAndRestore3 instance saves this form's properties; it shares no state with
            // the instance created in the constructor.
            SaveAndRestore3 saverestore = new SaveAndRestore3();
            saverestore.formPropertiesSave(this);

        }
    }
}
