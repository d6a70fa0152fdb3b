/*
 * Draws a live bandwidth chart. BytesChart passes the active server address to bm and starts a
 * worker thread running receivebytes. Once a second the worker reads a byte count from bm and
 * updates the chart through Invoke on the UI thread, plotting the last ten samples as points. It
 * also sends the running average to the label through labelData. The static bRunning flag is
 * shared by the UI and the worker, and OnClosing aborts the thread and clears the flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;

using Microsoft.Win32;

namespace Trading
{
	public class BPS_Chart : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private AxStockChartX axStockChartX1;
        public BWMon.BWMon bm = new BWMon.BWMon();
        private delegate void setNewLabelDelegate(double dd);
        private System.Windows.Forms.Label label1;

        public string ip ;
       
		private double max = 500;

		/// <summary>
		/// Static, so every instance shares it; the worker loop keeps going only while it is true.
		/// </summary>
		public static bool bRunning;
        public Thread mythread;
		/// <summary>
		/// min keeps its default of 0, so the y-scale always starts at zero. nTotBytes adds up
		/// every sample for the average.
		/// </summary>
		private double nTotBytes ,avgBytes, min ;
		private Int32 pv;
        
		public BPS_Chart()
		{
			InitializeComponent();
            try
            {
                this.axStockChartX1.RealTimeXLabels = false;
                this.axStockChartX1.ShowRecordsForXLabels = true;
                this.axStockChartX1.ChartBackColor = System.Drawing.Color.Black;
                this.axStockChartX1.ChartForeColor = System.Drawing.Color.Green;
                this.axStockChartX1.IgnoreSeriesLengthErrors = true;
                this.axStockChartX1.ScaleAlignment = 1;
                this.axStockChartX1.DisplayTitles = false;
                this.axStockChartX1.RightDrawingSpacePixels = 0;
                this.axStockChartX1.XGrid = true;
                this.axStockChartX1.YGrid = true;
                this.axStockChartX1.BarInterval = 5;
                this.axStockChartX1.Update();
                ip = "";
                bRunning = true;
            }
			catch {}
		}

		
		public void receivebytes()
		{

			try
			{
               
				// Invoke blocks until the UI thread has rebuilt the series, so pv holds the new
				// panel index before the worker uses it below.
				this.Invoke((MethodInvoker)delegate
				{
				this.axStockChartX1.RemoveAllSeries();
				this.pv = axStockChartX1.AddChartPanel();
                axStockChartX1.AddSeries(".volume", (STOCKCHARTXLib.SeriesType)SeriesTypeConstants.ciPointSeries, pv);
                axStockChartX1.set_SeriesColor(".volume", ColorTranslator.ToOle(Color.Green));
                axStockChartX1.set_SeriesWeight(".volume", 6);
                axStockChartX1.Update();
				});
				int i = 0;
				double ddt,bytes;
				DateTime dt = System.DateTime.Now ;
				// Holds the last ten samples. j fills it during the first nine ticks, and after
				// that it works as a shifting window.
				double [] arr = new double[10];
                int j = 0;
                this.Invoke((MethodInvoker)delegate { axStockChartX1.SetYScale(pv, max, min); });

				while(bRunning)
				{

                    bytes =bm.getByteCount();
 
					this.Invoke((MethodInvoker)delegate
					{
					// The scale top is the larger of the window's peak and the new sample, e.g. a
					// peak of 300 and a sample of 450 give a scale of 0 to 450.
					double maxval =arr[0];
					for(int ij=0;ij<10;ij++)
					{
						if(maxval < arr[ij])
						{
							maxval = arr[ij];
						}				
					}
					if(maxval>bytes)
					{
						 axStockChartX1.SetYScale(pv, maxval, min);
					}
					else
					{
						axStockChartX1.SetYScale(pv, bytes, min);
					}
					
					
					
					
					i++;	
					ddt = axStockChartX1.ToJulianDate(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);

					// From the tenth tick on, the oldest value is shifted out and the new one goes
					// into slot 9, then the series is redrawn from the array. On tick 10 the first
					// sample drops out.
					if(i>=10)
					{
							
						for(int k=0;k<9;k++)
						{
							arr[k] = arr[k+1];
						}
							
						arr[9]=bytes;

						axStockChartX1.ClearValues(".volume");  	

						j=0;

						foreach(double val in arr)
						{
						    		
							double ddval = (double) val;
							axStockChartX1.AppendValue(".volume", ddt, ddval);

						}
					}
					else
					{
						arr[j++] = bytes;
						axStockChartX1.AppendValue(".volume", ddt,bytes);
					}

					this.axStockChartX1.Update();
					});
			    
					// i was already incremented inside the synchronous Invoke, so three ticks of
					// 100, 200 and 300 give 600 / 3 = 200.
					this.nTotBytes = nTotBytes + bytes;
					avgBytes = (nTotBytes/i) ;
                    labelData(avgBytes);
					Thread.Sleep(1000);
					
				}
 
                
			}
			catch
			{
                
			}
		}
      
        public void labelData(double ds)
        {
            if(this.InvokeRequired)
			{
				// Posted asynchronously with the current avgBytes field, so the worker does not
				// wait for the label to repaint.
				setNewLabelDelegate sn= new setNewLabelDelegate(this.labelData);	
				this.BeginInvoke(sn,new object [] {this.avgBytes});
				return;
			}
			else
			{
				// The "00.00" format pads to two integer digits, so 5.3 shows as 05.30.
				this.label1.Text = "Avg Bytes Recvd/Sec: " + ds.ToString("00.00") ;
			}
        }

        public void BytesChart()
        {
           
            bRunning = true;
            // The address comes from the active connection entry. setGateway and initBWMon run
            // before the thread starts, so the first getByteCount call follows them.
            ip = MdiTrading.m_ConnSettingsReader.m_ServerSettings[MdiTrading.m_ConnSettingsReader.ActiveConnType].m_serverip;

            bm.setGateway(ip);
            bm.initBWMon();
            
            mythread = new Thread(new ThreadStart(receivebytes));
            mythread.Start();
        }
       
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Aborting stops the worker even while it is in Thread.Sleep; the flag is cleared
            // after that.
            mythread.Abort();
            bRunning = false;
        }

        private void BPS_Chart_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
    
        /// <summary>
        /// The chart fills the form and the label sits over it. KeyPreview lets BPS_Chart_KeyDown
        /// close the form on Escape.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BPS_Chart));
            this.axStockChartX1 = new AxSTOCKCHARTXLib.AxStockChartX();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.axStockChartX1)).BeginInit();
            this.SuspendLayout();
            // 
            // axStockChartX1
            // 
            this.axStockChartX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axStockChartX1.Enabled = true;
            this.axStockChartX1.Location = new System.Drawing.Point(0, 0);
            this.axStockChartX1.Name = "axStockChartX1";
            this.axStockChartX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axStockChartX1.OcxState")));
            this.axStockChartX1.Size = new System.Drawing.Size(245, 141);
            this.axStockChartX1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(95, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 2;
            // 
            // BPS_Chart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 141);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.axStockChartX1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(600, 485);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BPS_Chart";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Bandwidth Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BPS_Chart_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.axStockChartX1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
