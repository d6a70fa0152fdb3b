/*
 * Shows one user's cash position as a fixed debit and credit grid, with debit labels and values in
 * the columns found by the names "0" and "1" and credit labels and values in "2" and "3". The
 * constructor builds the grid, and setFlexGrid writes the row labels and the merged heading and
 * buying power ranges. InitialSubscribe calls setUserPosition for client users. setUserPosition
 * requests the position from the OMS service, reads the first row of the response's "Cash" table,
 * computes both totals and writes every value cell. setFlexGrid must run before setUserPosition or
 * setColHeading, because both write to the ranges it creates.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;

namespace Trading
{
	public class CashPosition : System.Windows.Forms.Form
	{
        /// <summary>
        /// Replaced on each setUserPosition call with the instance returned by
        /// OMSDTOFactory.getInstance().
        /// </summary>
        public OMSDTOFactory lobjDTOFactory;
        private OrderInfo ordInfo;
        private Workspace pWrkSpc;
        /// <summary>
        /// Assigned in setFlexGrid. range1 and range2 hold the debit and credit headings in row 0,
        /// and range3 holds the buying power label in row 8.
        /// </summary>
        C1.Win.C1FlexGrid.CellRange range1;
        C1.Win.C1FlexGrid.CellRange range2;
        C1.Win.C1FlexGrid.CellRange range3;
        C1.Win.C1FlexGrid.CellRange range4;
        
        /// <summary>
        /// InitialSubscribe sets this to the upper-cased login code. setUserPosition's parameters
        /// have the same names and hide these fields, so that method never changes them.
        /// </summary>
        public string userCode;
        public string venueCode;

        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCashPosition1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tsLblCashPosition;
         
        public CashPosition()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // InitializeComponent must already have run, because it creates fgcCashPosition1,
            // which the lines below use.
            Icon = MdiTrading.Appl_Ion;
            // Replaces the designer's alternate and background colours, and turns on row
            // selection, which the designer leaves off.
            fgcCashPosition1.BackColorAlternate = Color.FromArgb(231, 238, 248);
            fgcCashPosition1.BackColorBkg = Color.FromArgb(231, 238, 248);
            fgcCashPosition1.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            fgcCashPosition1.AllowSelection = true;

            userCode = "";
            venueCode = "";
            setFlexGrid();
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        public void setFlexGrid()
        {
            // Only rows 0 and 8 are marked for merging, and the loop clears every column's flag,
            // so merged spans can form only along the heading row and the buying power row.
            fgcCashPosition1.set_MergeRow(8, true);
            fgcCashPosition1.set_MergeRow(0, true);
            fgcCashPosition1.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;

            for (int i = 0; i < fgcCashPosition1.Cols; i++)
            {
                fgcCashPosition1.set_MergeCol(i, false);
            }
            range1 = fgcCashPosition1.GetCellRange(0, fgcCashPosition1.ColumnCollection.IndexOf("0"), 0, fgcCashPosition1.ColumnCollection.IndexOf("1"));
            range2 = fgcCashPosition1.GetCellRange(0, fgcCashPosition1.ColumnCollection.IndexOf("2"), 0, fgcCashPosition1.ColumnCollection.IndexOf("3"));
            // Spans columns "0" to "2" of row 8, which leaves column "3" free for the buying power
            // figure written by setUserPosition.
            range3 = fgcCashPosition1.GetCellRange(8, fgcCashPosition1.ColumnCollection.IndexOf("0"), 8, fgcCashPosition1.ColumnCollection.IndexOf("2"));
            // Cell Data
            fgcCashPosition1.SetData(1, fgcCashPosition1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("IBP"));
            fgcCashPosition1.SetData(2, fgcCashPosition1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("WITHDRAW"));
            fgcCashPosition1.SetData(3, fgcCashPosition1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("CASH PURCHASE"));
            fgcCashPosition1.SetData(4, fgcCashPosition1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("MARGIN PURCHASE"));
            fgcCashPosition1.SetData(5, fgcCashPosition1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("PREMIUM BOOKED"));
            fgcCashPosition1.SetData(6, fgcCashPosition1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("SPAN MARGIN"));
            fgcCashPosition1.SetData(7, fgcCashPosition1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("Total"));

            fgcCashPosition1.SetData(1, fgcCashPosition1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("IBP"));
            fgcCashPosition1.SetData(2, fgcCashPosition1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("DEPOSIT"));
            fgcCashPosition1.SetData(3, fgcCashPosition1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("CASH SALES"));
            fgcCashPosition1.SetData(4, fgcCashPosition1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("MARGIN SALES"));
            fgcCashPosition1.SetData(5, fgcCashPosition1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("PREMIUM RELEASED"));
            fgcCashPosition1.SetData(7, fgcCashPosition1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("Total"));

            // Setting a range's Data writes the same text into every cell of the range. The equal
            // cells then merge, so the heading appears once.
            range1.Data = MdiTrading.resources.GetString("Deb");
            range2.Data = MdiTrading.resources.GetString("Credit");
            range3.Data = MdiTrading.resources.GetString("Buying Power");
        }

        
        /// <summary>
        /// Sends a request only when UserDetails exists and m_bClient is true. Otherwise the grid
        /// keeps only its labels.
        /// </summary>
        public void InitialSubscribe()
        {
            if (MdiTrading.UserDetails != null && MdiTrading.UserDetails.m_bClient == true)
            {
                userCode = MdiTrading.UserDetails.m_UserCode.ToUpper();
                setUserPosition(userCode, "");
            }
        }

        public void setUserPosition(string userCode, string venueCode)
        {
            // The grid is not bound to data. Clearing DataSource keeps the cell-by-cell writes
            // below in charge of its contents.
            fgcCashPosition1.DataSource = null;

            // Any exception is caught and discarded. This covers a failed service call, a missing
            // column, an empty Cash table or an unparsable number. The grid then keeps what it
            // held before, and it may be partly updated if the failure came partway through the
            // writes.
            try
            {
                // Populate Host Request
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                UserPositionRequest lobjRequestDTO = lobjDTOFactory.getUserPositionRequest();
                lobjRequestDTO.setUserCode(userCode);
                lobjRequestDTO.setVenueCode(venueCode);
                lobjRequestDTO.setTypeFilter("A");
                lobjRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                // UserDetails is dereferenced here without a null check. If it is null, the
                // exception is swallowed by the catch below.
                lobjRequestDTO.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());

                // Send Message
                ReportResponse lobjResponseDTO = (ReportResponse)MdiTrading.ltOMSService.getUserPosition(lobjRequestDTO);

                // Process Response
                if (lobjResponseDTO.getDTOHeader().getErrorCode() == 0)
                {
                    if (lobjResponseDTO.getDataset().Tables.Contains("Cash"))
                    {
                        // Only row 0 of the Cash table is read. Each field goes through ToString
                        // and then double.Parse, which uses the current culture.
                        double bp = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["BP"].ToString());   
                        double ibp = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["IBP"].ToString());   
                        double deposit = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["Deposit"].ToString());
                        double cashSales = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["CashSales"].ToString());
                        double marginSales = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["MarginSales"].ToString());
                        double premiumRelesed = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["PremiumRelesed"].ToString());
                        double withdraw = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["Withdraw"].ToString());
                        double cashPurchase = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["CashPurchase"].ToString());
                        double marginPurchase = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["MarginPurchase"].ToString());
                        double premiumBooked = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["PremiumBooked"].ToString());
                        double spanMargin = double.Parse(lobjResponseDTO.getDataset().Tables["Cash"].Rows[0]["SpanMargin"].ToString());   
                        double debitTotal=0.0;
                        double creditTotal = 0.0;

                        double ibpValue = double.Parse( ibp.ToString());

                        // The sign of IBP decides which side it is counted on. For example, with
                        // ibp = -500, withdraw = 100, cashPurchase = 200 and the rest 0,
                        // debitTotal is -500 + 100 + 200 = -200, and the negative IBP is shown in
                        // the debit column.
                        if (ibpValue < 0)
                        {
                            debitTotal = ibp + withdraw + cashPurchase + marginPurchase + premiumBooked + spanMargin;
                            creditTotal = deposit + cashSales + marginSales + premiumRelesed;

                            fgcCashPosition1.SetData(1, fgcCashPosition1.ColumnCollection.IndexOf("1"), ibp.ToString(MdiTrading.strDecPre));
                            fgcCashPosition1.SetData(1, fgcCashPosition1.ColumnCollection.IndexOf("3"), "");
                        }
                        else
                        {
                            // A zero or positive IBP is shown and summed on the credit side
                            // instead. So at most one IBP cell shows a value per refresh.
                            debitTotal = withdraw + cashPurchase + marginPurchase + premiumBooked + spanMargin;
                            // For example, with ibp = 300, deposit = 1000 and the other credit
                            // items 0, creditTotal is 1300.
                            creditTotal = deposit + cashSales + marginSales + premiumRelesed + ibp;

                            fgcCashPosition1.SetData(1, fgcCashPosition1.ColumnCollection.IndexOf("3"), ibp.ToString(MdiTrading.strDecPre));
                            fgcCashPosition1.SetData(1, fgcCashPosition1.ColumnCollection.IndexOf("1"), "");
                        }


                        

                        // Every value is formatted with MdiTrading.strDecPre and written to the
                        // same row as its label from setFlexGrid.
                        fgcCashPosition1.SetData(2, fgcCashPosition1.ColumnCollection.IndexOf("3"), deposit.ToString(MdiTrading.strDecPre));
                        fgcCashPosition1.SetData(3, fgcCashPosition1.ColumnCollection.IndexOf("3"), cashSales.ToString(MdiTrading.strDecPre));
                        fgcCashPosition1.SetData(4, fgcCashPosition1.ColumnCollection.IndexOf("3"), marginSales.ToString(MdiTrading.strDecPre));
                        fgcCashPosition1.SetData(5, fgcCashPosition1.ColumnCollection.IndexOf("3"), premiumRelesed.ToString(MdiTrading.strDecPre));
                        fgcCashPosition1.SetData(7, fgcCashPosition1.ColumnCollection.IndexOf("3"), creditTotal.ToString(MdiTrading.strDecPre));

                        fgcCashPosition1.SetData(2, fgcCashPosition1.ColumnCollection.IndexOf("1"), withdraw.ToString(MdiTrading.strDecPre));
                        fgcCashPosition1.SetData(3, fgcCashPosition1.ColumnCollection.IndexOf("1"), cashPurchase.ToString(MdiTrading.strDecPre));
                        fgcCashPosition1.SetData(4, fgcCashPosition1.ColumnCollection.IndexOf("1"), marginPurchase.ToString(MdiTrading.strDecPre));
                        fgcCashPosition1.SetData(5, fgcCashPosition1.ColumnCollection.IndexOf("1"), premiumBooked.ToString(MdiTrading.strDecPre));
                        // Span margin counts only toward the debit total, which matches the
                        // missing credit label in row 6.
                        fgcCashPosition1.SetData(6, fgcCashPosition1.ColumnCollection.IndexOf("1"), spanMargin.ToString(MdiTrading.strDecPre));
                         fgcCashPosition1.SetData(7, fgcCashPosition1.ColumnCollection.IndexOf("1"), debitTotal.ToString(MdiTrading.strDecPre));
                              
                              
                        // Buying power is shown exactly as the server sends it. It is not derived
                        // from the two totals computed above.
                        fgcCashPosition1.SetData(8, fgcCashPosition1.ColumnCollection.IndexOf("3"), bp.ToString(MdiTrading.strDecPre));
                        // The headings are written again after the values, so the merged label
                        // cells hold their text after each refresh.
                        range1.Data = MdiTrading.resources.GetString("Deb");
                        range2.Data = MdiTrading.resources.GetString("Credit");
                        range3.Data = MdiTrading.resources.GetString("Buying Power");

                    }

                }
                
            }
            catch (Exception ex)
            {

            }

            
        }

        /// <summary>
        /// Rewrites only the debit and credit headings. It relies on range1 and range2 having been
        /// set by setFlexGrid in the constructor.
        /// </summary>
        public void setColHeading()
        {
            range1.Data = MdiTrading.resources.GetString("Deb");
            range2.Data = MdiTrading.resources.GetString("Credit");
            
        }

        /// <summary>
        /// This handler is attached to Load in InitializeComponent but does nothing.
        /// </summary>
        private void CashPosition_Load(object sender, System.EventArgs e)
        {
            
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container only when called with disposing true,
			// and the base class then releases the form itself.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashPosition));
            this.fgcCashPosition1 = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsLblCashPosition = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCashPosition1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgcCashPosition1
            // 
            this.fgcCashPosition1.AllowBigSelection = false;
            this.fgcCashPosition1.AllowSelection = false;
            this.fgcCashPosition1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcCashPosition1.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcCashPosition1.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcCashPosition1.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCashPosition1.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcCashPosition1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcCashPosition1.Cols = 4;
            this.fgcCashPosition1.ColumnInfo = resources.GetString("fgcCashPosition1.ColumnInfo");
            this.fgcCashPosition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCashPosition1.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcCashPosition1.ExtendLastCol = true;
            this.fgcCashPosition1.FixedCols = 0;
            this.fgcCashPosition1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcCashPosition1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCashPosition1.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcCashPosition1.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCashPosition1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcCashPosition1.Location = new System.Drawing.Point(0, 25);
            this.fgcCashPosition1.Name = "fgcCashPosition1";
            this.fgcCashPosition1.NodeClosedPicture = null;
            this.fgcCashPosition1.NodeOpenPicture = null;
            this.fgcCashPosition1.OutlineCol = -1;
            this.fgcCashPosition1.Rows = 9;
            this.fgcCashPosition1.Size = new System.Drawing.Size(408, 169);
            this.fgcCashPosition1.StyleInfo = resources.GetString("fgcCashPosition1.StyleInfo");
            this.fgcCashPosition1.TabIndex = 0;
            this.fgcCashPosition1.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcCashPosition1.TreeColor = System.Drawing.Color.DarkGray;

            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblCashPosition});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(408, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";

            // 
            // tsLblCashPosition
            // 
            this.tsLblCashPosition.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsLblCashPosition.Name = "tsLblCashPosition";
            this.tsLblCashPosition.Size = new System.Drawing.Size(90, 22);
            this.tsLblCashPosition.Text = "Cash Position";
            // 
            // CashPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(408, 194);
            this.Controls.Add(this.fgcCashPosition1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CashPosition";
            this.Text = " Cash Position";
            this.Load += new System.EventHandler(this.CashPosition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgcCashPosition1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
