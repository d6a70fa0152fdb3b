/*
 * Shows a grid of assignment values fetched from the OMS service and refreshes it on a timer.
 * loadDataFromRMS builds a request for a given user and risk-management value and passes it to
 * AssignmentValueReport. That method sends the request, then either binds the "Result" table to
 * the grid and shows the form, or shows an error message. The request is kept in
 * lobjLastAssignmentValue so OnTimer can run the same request again on the UI thread each time the
 * timer elapses, which restarts the timer. An export button writes the grid to an Excel file.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;
using C1.Win.C1FlexGrid;
using OMSMessagingAPI.Messages;
using C1.Win.C1FlexGrid.Classic;


using OMSMessagingAPI.Messages.RMS.Request;
using OMSMessagingAPI.Messages.Report.Response;


namespace Trading
{
    public class AssignmentValueSplitUp : Form
    {

        OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
       
        PluginInterface.General.RequestMap objRequestMap = new PluginInterface.General.RequestMap();
        PluginInterface.General.ResponceDto objResponceDto = new PluginInterface.General.ResponceDto();
        /// <summary>
        /// Recreated on every report run, and the previous instance is stopped before it is
        /// replaced.
        /// </summary>
        public System.Timers.Timer QueryTimer;

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Button btnExportExcel;
        internal C1FlexGridClassic cgdAssignmentValueSplitup;

        public AssignmentValueSplitUp()
        {
            InitializeComponent();

        }


        /// <summary>
        /// Reads the session key and login ID held by MdiTrading. The usercode argument becomes the
        /// ordering user and riskmanagement goes into Misc2. Any exception ends the call without a
        /// message.
        /// </summary>
        public void loadDataFromRMS(string usercode,string riskmanagement)
        {
            try
            {
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                AssignmentValueRequestDTO lobjDTOAssignmentValue = lobjDTOFactory.getAssignmentValueRequestDTO();
                lobjDTOAssignmentValue.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobjDTOAssignmentValue.setEnteringUserCode(MdiTrading.loginID);
                lobjDTOAssignmentValue.setOrderingUserCode(usercode);
                lobjDTOAssignmentValue.setMisc2(riskmanagement);
                AssignmentValueReport(lobjDTOAssignmentValue);


            }
            catch (Exception ex)
            {
            }
        }
        public void AssignmentValueReport(AssignmentValueRequestDTO AssignmentValue)
        {
            // Saved before the request is sent, so the timer can replay it even if this run fails.
            lobjLastAssignmentValue = AssignmentValue;
            try
            {
                try
                {
                    if (QueryTimer != null)
                    {
                        QueryTimer.Stop();
                    }
                }
                catch (Exception ex)
                {
                }

                QueryTimer = new System.Timers.Timer();
                QueryTimer.Interval = 680000; //680 sec = 11 mins 20 sec
                QueryTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);
                QueryTimer.Start();

                DataTable dtResult = null;
                String strErrorMessage = "";
                // A synchronous call on the calling thread. When it is reached from OnTimer,
                // BeginInvoke has already moved it onto the form's thread.
                ReportResponse objResponce = (ReportResponse)MdiTrading.ltOMSService.getAssignmentValueRequestDTO(AssignmentValue);

                // Error code 0 means success, and only then is the grid bound and the form shown.
                if (objResponce.getDTOHeader().getErrorCode() == 0)
                {
                    dtResult = objResponce.getDataset().Tables["Result"];
                    cgdAssignmentValueSplitup.DataSource = dtResult;
                    this.Show();
                }
                else
                {
                    // The error code indexes the message table, and a null or empty entry falls
                    // back to the generic text below.
                    strErrorMessage = MdiTrading.ErrCodes.m_Errorcode[objResponce.getDTOHeader().getErrorCode()];
                    if (string.IsNullOrEmpty(strErrorMessage))
                    {
                        strErrorMessage = "No data corresponding to the query";
                    }
                    MessageBox.Show(strErrorMessage);

                }

            }
            catch (Exception ex)
            {

            }
            
            // Runs whether the request succeeded or not, so the refresh cycle continues after
            // errors. The timer created above is stopped, and a fresh one starts counting from
            // this point.
            if (QueryTimer != null)
            {
                QueryTimer.Stop();
            }
            QueryTimer = new System.Timers.Timer();
            QueryTimer.Interval = 680000; //680 sec = 11 mins 20 sec
            QueryTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);
            QueryTimer.Start();
        }

        private AssignmentValueRequestDTO lobjLastAssignmentValue;

        //delegate for timer
        private delegate void TimerDelegate(AssignmentValueRequestDTO AssignmentValue);

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the refresh is queued to
        /// the form's thread with BeginInvoke instead of touching the grid from here.
        /// </summary>
        public void OnTimer(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Skips queuing a refresh once the form has been disposed.
                if (!this.IsDisposed)
                {
                    TimerDelegate bodBindOrdersToGrid = new TimerDelegate(AssignmentValueReport);

                    this.BeginInvoke(bodBindOrdersToGrid, new object[] { lobjLastAssignmentValue });
                }
            }
            catch (Exception ex)
            {

            }
        }


        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            ExporttoExcel(cgdAssignmentValueSplitup);
        }

        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {
            try
            {
                string filename = "";

                //Nondisplay grid value to Excel sheet
                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.AddExtension = true;
                saveFile.CheckPathExists = true;
                saveFile.Filter = "Excel Workbooks (*.xls) | *.xls";
                saveFile.OverwritePrompt = true;
                saveFile.FileName = "Margin Violation";
                saveFile.Title = "Save Excel Formatted Report";

                // filename starts empty, so the dialog is shown on every export. Cancelling resets
                // the working directory and returns without saving.
                if (filename.Equals(""))
                {
                    if (saveFile.ShowDialog() == DialogResult.OK)
                    {
                        filename = saveFile.FileName;
                    }
                    else
                    {
                        // The save dialog can change the process's current directory, so it is
                        // reset to the application path on both the cancel and success paths.
                        System.Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }
                // IncludeFixed writes the fixed header row along with the data, into a sheet named
                // "Assignmentvalue Splitup".
                fgcGrid.SaveExcel(filename, "Assignmentvalue Splitup", FileFlags.IncludeFixed);

                System.Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch (Exception Ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Exporttoexcel() in Trde summary:: " + Ex.Message.ToString());
            }

        }

        /// <summary>
        /// Releases the designer components first, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a bottom-docked panel holding the export button, and a grid that
        /// fills the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignmentValueSplitUp));
            this.Panel1 = new System.Windows.Forms.Panel();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.cgdAssignmentValueSplitup = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdAssignmentValueSplitup)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.Panel1.Controls.Add(this.btnExportExcel);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel1.Location = new System.Drawing.Point(0, 313);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(906, 33);
            this.Panel1.TabIndex = 235;
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Location = new System.Drawing.Point(3, 3);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(90, 23);
            this.btnExportExcel.TabIndex = 0;
            this.btnExportExcel.Text = "Export To Excel";
            this.btnExportExcel.UseVisualStyleBackColor = true;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // cgdAssignmentValueSplitup
            // 
            this.cgdAssignmentValueSplitup.BackColor = System.Drawing.Color.Transparent;
            this.cgdAssignmentValueSplitup.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.cgdAssignmentValueSplitup.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.cgdAssignmentValueSplitup.BackColorFixed = System.Drawing.Color.DarkGray;
            this.cgdAssignmentValueSplitup.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.cgdAssignmentValueSplitup.Cols = 1;
            this.cgdAssignmentValueSplitup.ColumnInfo = "1,1,0,0,0,90,Columns:0{Width:16;Name:\"chk\";ImageAlign:CenterCenter;}\t";
            this.cgdAssignmentValueSplitup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cgdAssignmentValueSplitup.ExtendLastCol = true;
            this.cgdAssignmentValueSplitup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cgdAssignmentValueSplitup.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgdAssignmentValueSplitup.Location = new System.Drawing.Point(0, 0);
            this.cgdAssignmentValueSplitup.Name = "cgdAssignmentValueSplitup";
            this.cgdAssignmentValueSplitup.NodeClosedPicture = null;
            this.cgdAssignmentValueSplitup.NodeOpenPicture = null;
            this.cgdAssignmentValueSplitup.OutlineCol = -1;
            this.cgdAssignmentValueSplitup.Rows = 2;
            this.cgdAssignmentValueSplitup.Size = new System.Drawing.Size(906, 346);
            this.cgdAssignmentValueSplitup.StyleInfo = resources.GetString("cgdAssignmentValueSplitup.StyleInfo");
            this.cgdAssignmentValueSplitup.TabIndex = 234;
            this.cgdAssignmentValueSplitup.TabStop = false;
            this.cgdAssignmentValueSplitup.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // AssignmentValueSplitUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 346);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.cgdAssignmentValueSplitup);
            this.Name = "AssignmentValueSplitUp";
            this.Text = "Assignment Value SplitUp Report";
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cgdAssignmentValueSplitup)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
