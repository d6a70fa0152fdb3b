/*
 * A dialog, opened inside the trading MDI window, where the user picks an action and an exchange.
 * Clicking Show makes the Watch form drop its old subscription, maps the action text to a short
 * type code, and asks the Watch form to subscribe with the exchange and that code. The dialog then
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Trading.Movers_and_Shakers
{
	/// <summary>
	/// Summary description for frmActionWatch.
	/// </summary>
	/// 
	public class frmActionWatch : MagicForm
    {
        IContainer components;
		Button btnActionWatch; 
		Label Action; 
		Label label2; 
		ComboBox cmbaction;
		ComboBox cmbexchange;
        private ExchangeHelper a_ExgHelper;
		public string m_strExchange;
        public string m_TopType;
        public string m_FAOType; 
		//TO MANIPULATE THE DATA
		private CiRecord				m_RankRecord;
		/// <summary>
		/// The constructor binds this updater to m_RankRecord, and UnSubscribeOLDRIC reads its
		/// RemoveSubject.
		/// </summary>
		private RecordUpdater			m_RankUpdater;
		private RecordUpdater			m_RecUpdater;

        Watch frmWatch;
		
        MdiTrading frmmdi; 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActionWatch));
			this.btnActionWatch = new System.Windows.Forms.Button();
			this.Action = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbaction = new System.Windows.Forms.ComboBox();
			this.cmbexchange = new System.Windows.Forms.ComboBox();
			SuspendLayout();
			// 
			// btnActionWatch
			// 
			this.btnActionWatch.Location = new System.Drawing.Point(268, 25);
			this.btnActionWatch.Name = "btnActionWatch";
			this.btnActionWatch.Size = new System.Drawing.Size(63, 23);
			this.btnActionWatch.TabIndex = 0;
			this.btnActionWatch.Text = "Show";
			this.btnActionWatch.UseVisualStyleBackColor = true;
			this.btnActionWatch.Click += new System.EventHandler(this.btnActionWatch_Click);
			// 
			// Action
			// 
			this.Action.AutoSize = true;
			this.Action.Location = new System.Drawing.Point(12, 11);
			this.Action.Name = "Action";
			this.Action.Size = new System.Drawing.Size(37, 13);
			this.Action.TabIndex = 1;
			this.Action.Text = "Action";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(174, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Exchange";
			// 
			// cmbaction
			// 
			this.cmbaction.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.cmbaction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbaction.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmbaction.FormattingEnabled = true;
			this.cmbaction.Items.AddRange(new object[] {
            "52 Week High",
            "52 Week Low"});
			this.cmbaction.Location = new System.Drawing.Point(11, 27);
			this.cmbaction.Name = "cmbaction";
			this.cmbaction.Size = new System.Drawing.Size(157, 21);
			this.cmbaction.TabIndex = 3;
			// 
			// cmbexchange
			// 
			this.cmbexchange.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.cmbexchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbexchange.FormattingEnabled = true;
			this.cmbexchange.Items.AddRange(new object[] {
            "NSE",
            "BSE"});
			this.cmbexchange.Location = new System.Drawing.Point(174, 27);
			this.cmbexchange.Name = "cmbexchange";
			this.cmbexchange.Size = new System.Drawing.Size(75, 21);
			this.cmbexchange.TabIndex = 4;
			// 
			// frmActionWatch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(337, 62);
			this.Controls.Add(this.cmbexchange);
			this.Controls.Add(this.cmbaction);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Action);
			this.Controls.Add(this.btnActionWatch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmActionWatch";
			this.Text = "Action Watch";
			this.Load += new System.EventHandler(this.frmActionWatch_Load);
			ResumeLayout(false);
			PerformLayout();

		}
		public frmActionWatch(MdiTrading objmdi,Watch objwatch) 
		{
			StartPosition = FormStartPosition.CenterScreen;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            m_RankRecord = new CiRecord();
            m_RankUpdater = new RecordUpdater();
            // The updater is bound to the record before any subscription request can carry it.
            m_RankUpdater.SetDisplayRecord(ref m_RankRecord);

            frmmdi = objmdi;
			frmWatch=objwatch;

            // Setting MdiParent opens the form inside the MDI window, so frmmdi must be assigned
            // first.
            MdiParent = frmmdi;
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
			
			System.Data.DataTable    dt = new System.Data.DataTable();
			System.Data.DataColumn   dc = new System.Data.DataColumn("VenueId", typeof(String));
			dt.Columns.Add(dc);
			dc = new System.Data.DataColumn("VenueCode", typeof(String));
			dt.Columns.Add(dc);
			foreach (ExchangeHelper e in MdiTrading.CurrentExchanges.Values)
			{
			}


		}
		public void frmActionWatchshow()
		{
			Show();
		}

		public void UnSubscribeOLDRIC()
		{
			if (m_RankUpdater != null)
			{
				FEAPI.SubscriptionRequest request = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.AdhocSubscribeUnsubscribe);
				// An empty RemoveSubject means there is nothing to drop, so no request is sent.
				if (!m_RankUpdater.RemoveSubject.Equals(""))
				{
					request.Add(m_RankUpdater);
					MdsRequests.Subscribe(request);
				}
			}

		}

		private void btnActionWatch_Click(object sender, EventArgs e)
		{
			// The Watch form's old subscription is removed before the new one is requested.
			frmWatch.UnSubscribeOLDRIC();
			string exchange = cmbexchange.Text;
            // topFAO is never changed here, so SubscribeNewRIC always gets an empty string for it.
            string topFAO = "";
            string topType = "";

            // The list holds only the two 52-week entries, which map to 52H and 52L. Any other
            // text leaves topType empty.
            if (cmbaction.Text.Equals("52 Week High"))
            {
                topType = "52H";
            }
            else if (cmbaction.Text.Equals("52 Week Low"))
            {
                topType = "52L";
            }
            else if (cmbaction.Text.Equals("Intra Day Calls"))
            {
                topType = "IC";
            }
            else if (cmbaction.Text.Equals("Volume increased 10%"))
            {
                topType = "TL";
            }
            frmWatch.SubscribeNewRIC(exchange,topType, topFAO);
			Close();
		}

		private void frmActionWatch_Load(object sender, EventArgs e)
		{
			// Index 0 ensures both combos hold text when Show is clicked, which defaults to 52
			// Week High on NSE.
			cmbaction.SelectedIndex = 0;
			cmbexchange.SelectedIndex=0;
		}
	}
}
