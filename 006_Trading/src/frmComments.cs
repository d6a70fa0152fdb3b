/*
 * Shows and edits the saved comments for one instrument record in one workspace, using a grid
 * whose row 1 is the only editable entry row and whose later rows hold stored comments.
 * SetInitialData must run before the buttons or menus are used: it keeps the record, builds the
 * CommentsStruct that save and delete read, and fills the grid through GetUserComments. Saving and
 * deleting call the server through MdiTrading.m_FlipBooster.messages, update ExchangeHelper's
 * per-symbol comment entries, set or clear the record's p_SetComments flag, and then close the
 * form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Trading
{
    public partial class frmComments : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filled by SetInitialData; the save and delete handlers read venue, scrip code and
        /// workspace from it, so they depend on that call having had a non-null record.
        /// </summary>
        CommentsStruct objCommentsstruct;
        CiRecord recSymbol;

        public frmComments()
		{
			InitializeComponent();

			// Turns on row auto-sizing and row-wise selection, which the designer settings leave
			// off, so wrapped comment text grows its row.
			fgcComments.AutoSizeRows();
			fgcComments.AutoResize = true;
			fgcComments.WordWrap = true;
            fgcComments.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            fgcComments.AllowSelection = true;
            fgcComments.AllowBigSelection = false;            
		}

        public void SetInitialData(CiRecord a_Rec,string strWorkspaceName)
        {
            // With a null record, the title, the CommentsStruct and the grid are all left unset.
            if (a_Rec != null)
            {
                this.recSymbol = a_Rec;
                this.Text = "";
                this.Text = a_Rec.p_Exchange + " " + a_Rec.p_strName + " " + a_Rec.p_strSeries;
                objCommentsstruct=new CommentsStruct();
                objCommentsstruct.UserCode = MdiTrading.UserDetails.m_UserCode;
                objCommentsstruct.Venuecode = a_Rec.p_Exchange;
                objCommentsstruct.SecurityCode = a_Rec.p_strName;
                objCommentsstruct.VenueScripCode = a_Rec.p_strScripcode;
                objCommentsstruct.Series = a_Rec.p_strSeries;
                // The comment date comes from the server time, not the local clock.
                DateTime currentDate = MdiTrading.M_ServerTime;
                objCommentsstruct.CommentDate = currentDate;
                objCommentsstruct.WorkspaceName = strWorkspaceName;
                GetUserComments(MdiTrading.UserDetails.m_UserCode, a_Rec.p_Exchange, a_Rec.p_strScripcode, strWorkspaceName);
            }
        }
		private void fgcComments_BeforeEdit(object sender, RowColEventArgs e)
		{
			// Only the comments cell of row 1, the new-entry row, can be edited; stored comments
			// from row 2 down and every other column stay read-only.
			if (e.Row != 1 || e.Col != fgcComments.ColumnCollection["comments"].Index) // Requirement to edit specific cell
			{
				e.Cancel = true;
			}
		}

		private void btnsave_Click(object sender, EventArgs e)
        {
            string strData = "";
            // An empty cell can return null, so it is checked before ToString; text made only of
            // spaces trims to empty and is rejected.
            if (fgcComments.GetData(1, "comments") != null)
            {
                strData = fgcComments.GetData(1, "comments").ToString().Trim();
            }
            if (!string.IsNullOrEmpty(strData))
            {
                objCommentsstruct.strComments = fgcComments.GetData(1, "comments").ToString().Trim();
                // When the booster is disabled, UpdateclientComments is never called and the
                // failure message is shown; in both outcomes the form closes.
                if (MdiTrading.m_bEnableBooster && MdiTrading.m_FlipBooster.messages.UpdateclientComments(objCommentsstruct))
                {
                    bool bResult = false;
                    // When ShowComment returns false, a row with this symbol's venue, security,
                    // scrip code and series is added to DtDistinctComment.
                    bResult=ExchangeHelper.ShowComment( objCommentsstruct.Venuecode, objCommentsstruct.VenueScripCode);
                    if (!bResult)
                    {
                        DataRow newRow = ExchangeHelper.DtDistinctComment.NewRow();
                        newRow["VENUECODE"] = objCommentsstruct.Venuecode;
                        newRow["SECURITYCODE"] = objCommentsstruct.SecurityCode;
                        newRow["VENUESCRIPCODE"] = objCommentsstruct.VenueScripCode;
                        newRow["SERIES"] = objCommentsstruct.Series;
                        ExchangeHelper.DtDistinctComment.Rows.Add(newRow);
                    }
                    recSymbol.p_SetComments = true;
                    MessageBox.Show("User Comments saved Successfully", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);                    
                    Close();
                }
                else
                {
                    MessageBox.Show("Failed to save user comments", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    Close();
                }
            }
            else
            {
                MessageBox.Show("Please enter the Comments", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }
        private void frmComments_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void GetUserComments(string strUserCode, string strExchange, string strVenuescripCode,string strWorkspaceName)
        {
            fgcComments.AutoSizeRows();
            fgcComments.WordWrap = true;
            DateTime currentDate = MdiTrading.M_ServerTime;
            // The time is built as month/day/year plus the long time string, with no zero padding,
            // so month 3 appears as "3", not "03".
            string strCurrenttime = currentDate.Month + "/" + currentDate.Day + "/" + currentDate.Year + " " + currentDate.ToLongTimeString();
            // With the booster disabled, an empty table is used and the grid shows only the entry
            // row.
            DataTable dtData = MdiTrading.m_bEnableBooster ? MdiTrading.m_FlipBooster.messages.GetUserComments(strUserCode, strExchange, strVenuescripCode, strWorkspaceName) : new DataTable();
            fgcComments.SetData(1, "time", strCurrenttime);
            foreach (DataRow drRow in dtData.Rows)
            { 
                // Each stored comment is inserted at index 2, directly under the entry row, so the
                // grid ends up in the reverse of dtData's order: the last row read sits at row 2.
                fgcComments.AddItem("", 2);
                fgcComments.SetData(2, "time", GetVal(drRow, "COMMENTDATE", dtData).ToString());
                fgcComments.SetData(2, "comments", GetVal(drRow, "COMMENTS", dtData).ToString());
                // The serial number is stored as text; mnuDelete_Click parses it back with
                // int.Parse to find the comment to delete.
                fgcComments.SetData(2, "serialNo", GetVal(drRow, "SERIALNO", dtData).ToString());
            }
            fgcComments.AutoSizeRows();
        }

        private Object GetVal(DataRow rw, string fieldName, System.Data.DataTable OrdDataTable)
        {
            Object retVal = null;
            string defaultValue = "";
            // A missing column or a DBNull value yields an empty string, so the caller's ToString
            // never runs on null.
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                retVal = rw[fieldName];
            }
            else
            {
                retVal = defaultValue;
            }
            return retVal;
        }

        private void mnuDeleteAll_Click(object sender, EventArgs e)
        {
            // Answering No leaves everything as it is; Yes clears the flag, removes the
            // ExchangeHelper entry, deletes on the server when the booster is enabled, and closes
            // the form.
            DialogResult drDeleteValue = MessageBox.Show("Do you want to delete all comment in this symbol", "Delete All", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            if (drDeleteValue == DialogResult.No)
                return;
            recSymbol.p_SetComments = false;
            string strUsecode = MdiTrading.UserDetails.m_UserCode;
            string strVenue = objCommentsstruct.Venuecode;
            string strScripcode = objCommentsstruct.VenueScripCode;
            string strWorkspaceName = objCommentsstruct.WorkspaceName;
            ExchangeHelper.RemoveComment(strVenue, strScripcode);
            if (MdiTrading.m_bEnableBooster)
                MdiTrading.m_FlipBooster.messages.DeleteAllUserComments(strUsecode, strVenue, strScripcode, strWorkspaceName);
            Close();
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
         
            // Row 0 is the header and row 1 the entry row, so only stored comments at row 2 or
            // below can be deleted.
            if (fgcComments.Rows > 1 && fgcComments.Row > 0 && fgcComments.Row != 1)
            {
                DialogResult drDeleteValue = MessageBox.Show("Do you want to delete  comment ", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                if (drDeleteValue == DialogResult.No)
                    return;
                int iserialNo = int.Parse(fgcComments.GetData(fgcComments.Row, "serialNo").ToString());
                MdiTrading.m_FlipBooster.messages.DeleteComments(iserialNo);
                // Three rows means header, entry row and one stored comment, so the comment just
                // deleted was the symbol's last one and its flag and ExchangeHelper entry are
                // cleared. The grid itself is not updated because the form closes.
                if (fgcComments.Rows == 3)
                {
                    recSymbol.p_SetComments = false;
                    string strVenue = objCommentsstruct.Venuecode;
                    string strScripcode = objCommentsstruct.VenueScripCode;
                    ExchangeHelper.RemoveComment(strVenue, strScripcode);
                }
                Close();
            }
        }

        private void frmComments_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                // Each theme colour is held as a string holding an ARGB integer, which is parsed
                // and turned into a Color; nothing changes when no theme name is set.
                fgcComments.BackColorAlternate = System.Drawing.Color.FromArgb(Int32.Parse((MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate)));
                fgcComments.BackColorBkg = System.Drawing.Color.FromArgb(Int32.Parse((MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg)));
                fgcComments.BackColor = System.Drawing.Color.FromArgb(Int32.Parse((MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor)));
            }
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Saves this form's properties through SaveAndRestore3.
            SaveAndRestore3 save = new SaveAndRestore3();
            save.formPropertiesSave(this);
        }

    }
}
