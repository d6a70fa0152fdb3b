/*
 * Shows a confirmation view for a conditional order: a sentence describing the trigger condition
 * and a grid of the order rows it will place. FillEBODAta builds that sentence into LBL1 and
 * copies named columns row by row from a caller's grid into cgd_confirmation, colouring each row
 * by its BuySell value. FillConfirmationGrid fills the same grid another way, by binding it to a
 * DataTable. The constructor must receive the newEBO object, which is kept in objEBOorder. Both
 * fill methods catch their own exceptions, so a failure leaves the view partly filled rather than
 * stopping the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Trading.Properties;
using System.Management;
 
using System.Web.Services.Protocols;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System.Text;

namespace Trading
{
	public class EBTconfirmation : System.Windows.Forms.UserControl
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblOutput;
		private System.Windows.Forms.Label LBL1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
       
		private C1FlexGridClassic cgd_confirmation;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EBTconfirmation));
            this.label1 = new System.Windows.Forms.Label();
            this.lblOutput = new System.Windows.Forms.Label();
            this.LBL1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cgd_confirmation = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgd_confirmation)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(19, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 18);
            this.label1.TabIndex = 361;
            this.label1.Text = "You have selected the EBT";
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.BackColor = System.Drawing.Color.Transparent;
            this.lblOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOutput.Location = new System.Drawing.Point(20, 66);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(175, 18);
            this.lblOutput.TabIndex = 389;
            this.lblOutput.Text = "Condition                         :";
            // 
            // LBL1
            // 
            this.LBL1.AutoSize = true;
            this.LBL1.BackColor = System.Drawing.Color.Transparent;
            this.LBL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LBL1.Location = new System.Drawing.Point(225, 66);
            this.LBL1.Name = "LBL1";
            this.LBL1.Size = new System.Drawing.Size(24, 18);
            this.LBL1.TabIndex = 390;
            this.LBL1.Text = "    ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cgd_confirmation);
            this.panel1.Location = new System.Drawing.Point(20, 125);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(981, 199);
            this.panel1.TabIndex = 391;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // cgd_confirmation
            // 
            this.cgd_confirmation.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.cgd_confirmation.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.cgd_confirmation.BackColorFixed = System.Drawing.Color.DarkGray;
            this.cgd_confirmation.BackColorSel = System.Drawing.Color.Transparent;
            this.cgd_confirmation.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Flat;
            this.cgd_confirmation.Cols = 13;
            this.cgd_confirmation.ColumnInfo = resources.GetString("cgd_confirmation.ColumnInfo");
            this.cgd_confirmation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cgd_confirmation.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.cgd_confirmation.ExtendLastCol = true;
            this.cgd_confirmation.FixedCols = 0;
            this.cgd_confirmation.ForeColorSel = System.Drawing.SystemColors.ControlDark;
            this.cgd_confirmation.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgd_confirmation.Location = new System.Drawing.Point(0, 0);
            this.cgd_confirmation.Name = "cgd_confirmation";
            this.cgd_confirmation.NodeClosedPicture = null;
            this.cgd_confirmation.NodeOpenPicture = null;
            this.cgd_confirmation.OutlineCol = -1;
            this.cgd_confirmation.RowHeightMax = 17;
            this.cgd_confirmation.Rows = 11;
            this.cgd_confirmation.ShowSort = false;
            this.cgd_confirmation.Size = new System.Drawing.Size(981, 199);
            this.cgd_confirmation.StyleInfo = resources.GetString("cgd_confirmation.StyleInfo");
            this.cgd_confirmation.TabIndex = 391;
            this.cgd_confirmation.TabStop = false;
            this.cgd_confirmation.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.cgd_confirmation.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(20, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 18);
            this.label2.TabIndex = 392;
            this.label2.Text = "Following are the EBT orders";
            // 
            // EBTconfirmation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.LBL1);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.label1);
            this.Name = "EBTconfirmation";
            this.Size = new System.Drawing.Size(1004, 372);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cgd_confirmation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        OrderInfo newOrdInfo = new OrderInfo();
        newEBO objEBOorder;
        /// <summary>
        /// InitializeComponent runs first so the labels and grid exist before any fill method is
        /// called on this instance.
        /// </summary>
        public EBTconfirmation(newEBO objEBO)
        {
            InitializeComponent();
            objEBOorder = objEBO;
        }
        /// <summary>
        /// Takes the source grid by ref, but only reads from it; columns are addressed by name, so
        /// flex must have columns with these exact names or the copy stops at the first missing
        /// one.
        /// </summary>
        public void FillEBODAta(ref C1FlexGridClassic flex, OrderInfo condition_info)
        {
            try
            {
                string First_Part = "When ";
                string second_Part = condition_info.SetGetLookup_symbol.ToString() + " In " + condition_info.SetGetExchange.ToString();

                string Last_Part;
                string last_value;
                // The trigger rate is appended only for the two LTP comparisons, matched exactly
                // and case-sensitively. For example, symbol ABC, exchange NSE, condition "LTP
                // Greater Than" and rate 100 give "When ABC In NSE Reaches The LTP Greater Than
                // 100". Any other condition ends with its own text and a trailing space.
                if (condition_info.SetGetTrigerCondition.Equals("LTP Greater Than") || condition_info.SetGetTrigerCondition.Equals("LTP Less Than"))
                {
                    Last_Part = " Reaches The " + condition_info.SetGetTrigerCondition.ToString() + " ";
                    last_value = condition_info.SetGetTrigerRate.ToString();
                }
                else
                {
                    Last_Part = " Reaches The " + condition_info.SetGetTrigerCondition.ToString() + " ";
                    last_value = "";
                }

                // If any ToString above throws on a null value, the catch below swallows it and
                // LBL1 keeps its old text.
                this.LBL1.Text = First_Part + second_Part + Last_Part + last_value;

                // Starts at row 1 so row 0 of flex is not copied; each source row i is written to
                // row i of cgd_confirmation.
                for (int i = 1; i <= flex.Rows - 1; i++)
                {
                    cgd_confirmation.AddItem("");
                    cgd_confirmation.SetData(i, "Exchange", flex.GetData(i, "Exchange"));
                    cgd_confirmation.SetData(i, "Symbol", flex.GetData(i, "Symbol"));
                    cgd_confirmation.SetData(i, "Series", flex.GetData(i, "Series"));
                    cgd_confirmation.SetData(i, "ExpDate", flex.GetData(i, "ExpDate"));
                    cgd_confirmation.SetData(i, "InstType", flex.GetData(i, "InstType"));
                    cgd_confirmation.SetData(i, "StrikePrice", flex.GetData(i, "StrikePrice"));
                    cgd_confirmation.SetData(i, "Opt-Type", flex.GetData(i, "Opt-Type"));
                    cgd_confirmation.SetData(i, "BuySell", flex.GetData(i, "BuySell"));
                    cgd_confirmation.SetData(i, "OrdType", flex.GetData(i, "OrdType"));
                    cgd_confirmation.SetData(i, "OrdType", flex.GetData(i, "OrdType"));
                    cgd_confirmation.SetData(i, "Qty", flex.GetData(i, "Qty"));
                    cgd_confirmation.SetData(i, "Lot", flex.GetData(i, "Lot"));
                    cgd_confirmation.SetData(i, "Rate", flex.GetData(i, "Rate"));
                    cgd_confirmation.SetData(i, "Clientid", flex.GetData(i, "Clientid"));

                    // Only the exact, case-sensitive text "BUY" gets the BUY style; every other
                    // value, an empty cell too, gets SELL. The style spans the whole row, columns 0
                    // to Cols - 1. An exception from any row stops the copy there without a message.
                    if (Convert.ToString(flex.GetData(i, "BuySell")).Equals("BUY"))
                    {
                        cgd_confirmation.SetCellStyle(i, 0, i, cgd_confirmation.Cols - 1, cgd_confirmation.Styles["BUY"]);
                    }
                    else
                    {
                        cgd_confirmation.SetCellStyle(i, 0, i, cgd_confirmation.Cols - 1, cgd_confirmation.Styles["SELL"]);
                    }
                }
            }

            catch { }
        }

        

        /// <summary>
        /// Binds cgd_confirmation directly to the given table, so its columns and rows then come
        /// from the table. An exception is written to MdiTrading.pLogger as an error and is not
        /// shown to the user.
        /// </summary>
        public void FillConfirmationGrid(System.Data.DataTable newOrdInfo, CiRecord c_rec, OrderInfo Ordinfo)
        {

            try
            {
                System.Data.DataSet adDetails = new System.Data.DataSet();
                int rows = this.cgd_confirmation.Rows;
                this.cgd_confirmation.DataSource = newOrdInfo;
                this.cgd_confirmation.SetDataBinding(newOrdInfo, "");
            }
            catch (Exception e) { MdiTrading.pLogger.WriteLine(Logging.LogType.Error, e.ToString()); }

        }

        /// <summary>
        /// Subscribed to panel1.Paint in InitializeComponent; removing this method also means
        /// removing that subscription.
        /// </summary>
        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        
    
	}
}
