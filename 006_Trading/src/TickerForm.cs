/*
 * Runs a price ticker that scrolls across a host panel of the MDI window. AddTickerObject resolves
 * each chosen symbol through its exchange helper into a CiRecord, a RecordUpdater and a TicPanel,
 * appending one of each to three lists that stay in step by index. StartSubscribe then requests
 * tick-by-tick data for all of them. Incoming updates reach UpdateWatch, which rebuilds the
 * panel's dotted key from the record and pushes the formatted price to the matching TicPanel. A 20
 * ms timer shifts the strip and wraps it around, and AddSymbols lets the user edit the list in a
 * dialog and then rebuilds everything.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using C1.Win.C1FlexGrid;

using FEAPI;

namespace Trading
{
	/// <summary>
	/// One ticker cell: a symbol label on top, with an arrow indicator at x 5 and the price at x 14
	/// below it. Its Name holds the dotted symbol key that the form uses to find it.
	/// </summary>
	public class TicPanel:Panel
	{
		public Label symbol=new Label();    
		public Label price = new Label();
		public Label indicator=new Label();
		/// <summary>
		/// Lets setPrice re-send itself through Control.Invoke when it is called off the UI thread.
		/// </summary>
		private delegate void setPriceCallBack(string strPrc, char cIndicator);

		public TicPanel()
		{
		}

		/// <summary>
		/// Run before the panel is added to the host: it places the panel at x right, which is the
		/// host's right edge, and y 2, sets Name to the key and adds the three labels. AutoSize
		/// with GrowAndShrink then fits the panel to its children, so the explicit sizes are only a
		/// starting point.
		/// </summary>
		public void setInitVal(string strSymbol,int right)
		{			
			this.Location=new Point(right,2);
			this.Size=new Size(10,30);
			this.AutoSize=true;
			this.Name=strSymbol;
    		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			symbol.Text=strSymbol;
			symbol.AutoSize=true;
			this.Size=new Size(symbol.Width,30);
			symbol.Location=new Point(0,1);
			symbol.ForeColor=Color.Black;
			symbol.Font=new Font("Tahoma",8.25f,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(0)));

			price.AutoSize=true;
			price.Location=new Point(14,15);
			price.Font=new Font("Tahoma",8.25f,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(0)));
			price.ForeColor=Color.Black;				

			indicator.AutoSize=true;
			indicator.Location=new Point(5,15);
			indicator.Text=" ";

			this.Controls.Add(symbol);		
			this.Controls.Add(price);
			this.Controls.Add(indicator);

           this.Refresh();
		}

		/// <summary>
		/// Can be called from a feed thread. When the price label's handle belongs to another
		/// thread, the call is sent through Invoke and runs again on the UI thread. 'E', 'U' and
		/// 'D' select the level, up or down arrow; any other character keeps the previous image
		/// while the text still changes.
		/// </summary>
		public void setPrice(string strPrice,char cIndicator)
		{
			if(price.InvokeRequired)
			{
				setPriceCallBack d=new setPriceCallBack(setPrice);
				this.Invoke(d,new object[]{strPrice,cIndicator});
			}
			else
			{
				price.Text=strPrice;
				if(cIndicator=='E')
				{
					indicator.Image=Trading.Properties.Resources.normalarrow;
				}
				else if(cIndicator=='U')
				{
					indicator.Image=Trading.Properties.Resources.uparrow;
				}
				else if(cIndicator=='D')
				{
					indicator.Image=Trading.Properties.Resources.downarrow1;
				}				
				
				this.Refresh();
			}			
		}
	}

	public class TickerForm:MagicForm
	{
		public bool bVisible=false;
		private MdiTrading frmMdi;
		private System.Windows.Forms.Panel MdiPanel;
		/// <summary>
		/// m_arUpdate, m_arRecords and TickerPanels are filled together in AddTickerObject, so
		/// entry i in each belongs to the same symbol; StartSubscribe and RemoveTickerObject rely
		/// on that pairing.
		/// </summary>
		private List<RecordUpdater> m_arUpdate;
		private System.Collections.ArrayList m_arRecords=new System.Collections.ArrayList();
		public System.Collections.ArrayList TickerPanels=new System.Collections.ArrayList();
		private System.Windows.Forms.Timer myTimer;

		//Constructor
		public TickerForm()
		{
			// The timer is enabled at construction and fires every 20 ms on the UI thread. Each
			// tick moves the strip 2 pixels, about 100 pixels a second. With no panels the tick
			// does nothing, so MdiPanel is not needed yet.
			myTimer=new System.Windows.Forms.Timer();
			myTimer.Tick+=new EventHandler(TimerEventProcessor);
			myTimer.Interval=20;
			myTimer.Enabled=true;
			m_arUpdate=new List<RecordUpdater>();
		}

		/// <summary>
		/// Binds the form to the host panel that carries the ticker. AddTickerObject, UpdateWatch,
		/// the timer and AddSymbols all use MdiPanel, so this must run before symbols are added.
		/// a_GB is taken by ref but only read.
		/// </summary>
		public void TickerFormShow(MdiTrading frm, ref Panel a_GB)
		{
			frmMdi=frm;
			MdiPanel=a_GB;
			myTimer.Start();

			a_GB.MouseEnter+=new EventHandler(Panel_MouseEnter);
			a_GB.MouseLeave+=new EventHandler(Panel_MouseLeave);

		}

		/// <summary>
		/// Hands back the live record list itself, not a copy.
		/// </summary>
		public System.Collections.ArrayList SaveTickerSybols()
		{
			return m_arRecords;
		}
        /// <summary>
        /// Appends each panel's dotted key to the caller's list in current ticker order; the list
        /// is not cleared first.
        /// </summary>
        public void GetSymbols(ref ArrayList a_Symbols)
        {
            int len = TickerPanels.Count;
            TicPanel pnl;
            for (int i = 0; i < len; i++)
            {
                pnl = (TicPanel)TickerPanels[i];
                a_Symbols.Add(pnl.Name);
            }
        }
		/// <summary>
		/// Returns without adding anything if the exchange is not in MdiTrading.CurrentExchanges or
		/// if GetRIC leaves the scrip code empty. Only after both checks pass are the record,
		/// updater and panel appended, which keeps the three lists aligned.
		/// </summary>
		public void AddTickerObject(SelectedSymbol a_symbol)
		{
            ExchangeHelper l_CurrExchange;
			string l_strSymName=a_symbol.strSymbol;
			string l_Exch=a_symbol.strExchange;
			string l_strInstType=a_symbol.strInstType;
			string l_strExpDate=a_symbol.strExpDate;
			string l_strStrike=a_symbol.strStrike;
			string l_strOpt=a_symbol.strOptType;
			string l_strSeries=a_symbol.strSeries;
            if (MdiTrading.CurrentExchanges.ContainsKey(l_Exch))
            {
                l_CurrExchange = MdiTrading.CurrentExchanges[l_Exch];
            }
            else
            {
                return;
            }

			CiRecord l_rec=new CiRecord();
			l_rec.p_strName=l_strSymName;
			l_rec.p_Exchange=l_Exch;
			l_rec.p_instType=l_strInstType ;
			l_rec.p_expDate=l_strExpDate;
			l_rec.p_strikePrice=l_strStrike;
			l_rec.p_optType=l_strOpt;
			l_rec.p_strSeries=l_strSeries;

            l_CurrExchange.GetRIC(ref l_rec, "FD");
			if (l_rec.p_strScripcode.Equals (""))
			{
				return;
			}

			m_arRecords.Add(l_rec);

			
			l_rec.SetDisplayForm(this);
			// Registers field 10 on the record; UpdateWatch reads that field.
			CiField p_Sender=new CiField(10);
			l_rec.Add(10,ref p_Sender,1);


			RecordUpdater l_Updater =new RecordUpdater();
			l_Updater.SetDisplayRecord(ref l_rec);
			m_arUpdate.Add(l_Updater);


            // The exchange's precision setting is copied onto the record before
            // SetFieldDisplayFormat runs, so the formatting uses it.
            l_rec.setVenueDisplayFormat = l_CurrExchange.SetGetPrecision;
            l_rec.SetFieldDisplayFormat();


			TicPanel p=new TicPanel();
			p.MouseEnter+=new EventHandler(TicPanelObj_MouseEnter);
			p.MouseLeave+=new EventHandler(TicPanelObj_MouseLeave);

			p.symbol.MouseEnter+=new EventHandler(symbol_MouseEnter);
			p.symbol.MouseLeave+=new EventHandler(symbol_MouseLeave);

		   // The panel name is the key that UpdateWatch rebuilds and AddSymbols splits. For an FO
		   // exchange it is symbol.exchange.instType.expiry for FUT instruments (4 parts) and adds
		   // strike and option type otherwise (6 parts); any other exchange type gives
		   // symbol.exchange.series (3 parts). A dot inside any part changes the part count.
		   if (l_CurrExchange.SetGetExgType.Equals ("FO"))
		   {
			   if(l_strInstType.StartsWith ("FUT"))
			   {
				   p.setInitVal(l_strSymName + "." + l_Exch + "." +l_strInstType +"."+ l_strExpDate  , MdiPanel.DisplayRectangle.Right);
			   }
			   else
			   {
				   p.setInitVal(l_strSymName + "." + l_Exch + "." +l_strInstType +"."+ l_strExpDate+"."+ l_strStrike+"."+ l_strOpt  , MdiPanel.DisplayRectangle.Right);
			   }
		   }
		   else
		   {
			   p.setInitVal(l_strSymName + "."+l_Exch+"."+l_strSeries, MdiPanel.DisplayRectangle.Right);
		   }
			
			MdiPanel.Controls.Add(p);
			TickerPanels.Add(p);
		   
		}

		/// <summary>
		/// Builds one tick-by-tick request covering every record and points updater i at record i's
		/// RIC for both listening and removal. m_arUpdate must hold at least as many entries as
		/// m_arRecords.
		/// </summary>
		public void StartSubscribe()
		{
			SubscriptionRequest l_sr=new SubscriptionRequest(SubscriptionReqType .SUBSCRIBE_TICK_BY_TICK );
			for(int i=0;i<m_arRecords.Count;i++)
			{
				CiRecord l_rec=(CiRecord)m_arRecords[i];
				m_arUpdate[i].ListenSubject=l_rec.p_RIC;
				m_arUpdate[i].RemoveSubject=l_rec.p_RIC;
				l_sr.Add(m_arUpdate[i]);
			}
			MdsRequests.Subscribe(l_sr);
		}


		/// <summary>
		/// Sends the same updaters with an UNSUBSCRIBE request through MdsRequests.Subscribe; their
		/// subjects are the ones StartSubscribe set.
		/// </summary>
		public void Unsubscribe()
		{
			SubscriptionRequest l_sr=new SubscriptionRequest(SubscriptionReqType .UNSUBSCRIBE);
			for(int i=0;i<m_arRecords.Count;i++)
			{
				l_sr.Add(m_arUpdate[i]);
			}
			MdsRequests.Subscribe(l_sr);
		}
		
		/// <summary>
		/// Removes the first panel whose key equals symName from the host and from TickerPanels,
		/// along with the record at the same index; m_arUpdate is left unchanged. A name that
		/// matches no panel changes nothing.
		/// </summary>
		public void RemoveTickerObject(string symName)
        {
			int len=TickerPanels.Count;
			TicPanel pnl;
            for (int i = 0; i < len; i++)
            {
				pnl=(TicPanel)TickerPanels[i];
				if(pnl.Name.Equals(symName))
				{
					MdiPanel.Controls.Remove(pnl);
					TickerPanels.RemoveAt(i);
					m_arRecords.RemoveAt(i);
					break;
				}
            }
        }

		/// <summary>
		/// Field 10 is handled only when its state is 1, and the state is reset to 0 first so the
		/// same change is not shown twice. The key is rebuilt with the same rules as in
		/// AddTickerObject. For an exchange type other than FO or CM, l_Name stays null and no
		/// panel matches.
		/// </summary>
		public override void UpdateWatch(CiRecord a_rec)
		{
			CiField LTP_Fld=a_rec.GetFieldByFid(10);
			ExchangeHelper l_CurrExchange;
            string l_exchange = a_rec.p_Exchange;
            if (MdiTrading.CurrentExchanges.ContainsKey(l_exchange))
            {
                l_CurrExchange = MdiTrading.CurrentExchanges[l_exchange];
            }
            else
            {
                return;
            }

			if((LTP_Fld!=null)&&(LTP_Fld.p_State==1))
			{
				string l_Name=null;
				LTP_Fld.p_State=0;

				if (l_CurrExchange.SetGetExgType.Equals("FO"))
				{
					if (a_rec.p_instType.StartsWith ("FUT"))
					{
						l_Name=a_rec.p_strName + "." + a_rec.p_Exchange + "." +a_rec.p_instType +"."+ a_rec.p_expDate   ;
					}
					else
					{
						l_Name=a_rec.p_strName + "." + a_rec.p_Exchange + "." +a_rec.p_instType +"."+ a_rec.p_expDate+"."+ a_rec.p_strikePrice +"."+ a_rec.p_optType  ;
					}
				}
				else if(l_CurrExchange.SetGetExgType.Equals("CM"))
				{
					l_Name=a_rec.p_strName + "."+a_rec.p_Exchange+"."+a_rec.p_strSeries;
				}
				int len=TickerPanels.Count;
				TicPanel pnl;
				for(int i=0;i<len;i++)
				{
					pnl=(TicPanel)TickerPanels[i];
					if(pnl.Name.Equals(l_Name))
					{
						if (!LTP_Fld.p_ShowIndicator)
						{
							break;
						}
						// Written only when p_ShowIndicator is set. For example, if the precision
						// string is "0.00", a p_Data of 1234.5 shows as 1234.50.
						pnl.setPrice(((double)LTP_Fld.p_Data).ToString(LTP_Fld.SetGetPrecision ),LTP_Fld.p_Indicator);
						break;
					}
				}
			}
		}
		private void Panel_MouseEnter(object sender,EventArgs e)
		{
		}
		private void Panel_MouseLeave(object sender,EventArgs e)
		{
		}

		private void TicPanelObj_MouseLeave(object sender, EventArgs e)
		{
		}
		private void TicPanelObj_MouseEnter(object sender, EventArgs e)
		{
		}
		
		private void symbol_MouseLeave(object sender, EventArgs e)
		{
			myTimer.Start ();
		}
		/// <summary>
		/// Stops the timer while the pointer is on a symbol label, which freezes the strip;
		/// symbol_MouseLeave starts it again.
		/// </summary>
		private void symbol_MouseEnter(object sender, EventArgs e)
		{
			myTimer.Stop ();
		}

        /// <summary>
        /// Each tick moves only the first panel 2 pixels, right in Arabic layout and left
        /// otherwise. Every later panel is placed next to its predecessor with a 15-pixel gap, so
        /// the strip moves as one piece. For example, in left-to-right mode, if the first panel is
        /// 80 wide and at Left 100 after its move, the second lands at 180 + 15 = 195.
        /// </summary>
        void TimerEventProcessor(Object myObject,
                                                EventArgs e)
        {
			TicPanel p;
			TicPanel p_prev=null;
			TicPanel p_last=null;
			int len=TickerPanels.Count;
			for(int i=0;i<len;i++)
			{
				p=(TicPanel)TickerPanels[i];

				if(i==0)
				{
					if (MdiTrading.Arabic)
					{
						p.Left=p.Left+2;
					}
					else
					{
						p.Left=p.Left-2;
					}
				}
				else
				{
					if (MdiTrading.Arabic)
					{
						p_prev=(TicPanel)TickerPanels[i-1];
						p.Left=p_prev.Left-p.Width-15;
					}
					else
					{
						p_prev=(TicPanel)TickerPanels[i-1];
						p.Left=p_prev.Right+15;
					}
				}
				// Once the last panel has fully left the view, the first panel jumps back to the
				// far side. In left-to-right mode that is when its Right passes the left edge; in
				// Arabic layout it is when its Left passes the right edge. The check runs inside
				// the loop, so panels not yet placed in this tick follow the reset first panel.
				p_last=(TicPanel)TickerPanels[len-1];

				if (MdiTrading.Arabic)
				{
					if(p_last.Left>MdiPanel.DisplayRectangle.Right)
					{
						p=(TicPanel)TickerPanels[0];
						p.Left=MdiPanel.DisplayRectangle.Left+p.Width;
					}
				}
				else
				{
					if(p_last.Right<MdiPanel.DisplayRectangle.Left)
					{
						p=(TicPanel)TickerPanels[0];
						p.Left=MdiPanel.DisplayRectangle.Right;
					}
				}

			}
        }

		/// <summary>
		/// Opens an AddInstruments dialog limited to 20 rows, preloaded with the current panels
		/// split back into SelectedSymbol values. If any panel's exchange is unknown, the method
		/// returns without showing the dialog. On OK, all ticker panels are removed, the symbols in
		/// l_Symbols are added again in order and a new subscription starts.
		/// </summary>
		public void AddSymbols()
		{
			List<SelectedSymbol> l_Symbols=new List<SelectedSymbol>();
			List<int>	l_marketSegmentIDList = new List<int>();
			AddInstruments l_frmAdd=new AddInstruments(20);	

            if (MdiTrading.Arabic)
            {
                frmMdi.changeFormLayout(l_frmAdd,true);
            }
			l_frmAdd.checkBoxIns.Visible=false;
			l_frmAdd.SetWatchInAddSymbol(ref l_Symbols, ref l_marketSegmentIDList);

			string[] strArrSplitted=null;
			string strSymName=null;
			string strExchange=null;
			string strInstType=null;
			string strExpDate=null;
			string strStrike=null;
			string strOptType=null;
			string strSeries=null;
			ExchangeHelper l_CurrExchange;
			SelectedSymbol s;
			foreach(Control cc in MdiPanel.Controls)
			{

				strArrSplitted=null;
				strSymName=null;
				strExchange=null;
				strInstType=null;
				strExpDate=null;
				strStrike = null;
				strOptType=null;
				strSeries =null;

				if(cc is Panel)
				{
					// The part count gives the kind of key built in AddTickerObject: 3 parts is a
					// CM entry with a series, 4 a future and 6 an option. Any other count leaves
					// the fields null.
					strArrSplitted=cc.Name.Split(new char[]{'.'});
					if(strArrSplitted.Length==3)
					{
						strSymName=strArrSplitted[0];
						strExchange=strArrSplitted[1];
						strInstType=""; 
						strExpDate="";
						strStrike="";
						strOptType="";
						strSeries=strArrSplitted[2];

					}
					else if(strArrSplitted.Length==4)
					{
						strSymName=strArrSplitted[0];
						strExchange=strArrSplitted[1];
						strInstType=strArrSplitted[2]; 
						strExpDate=strArrSplitted[3];
						strStrike="";
						strOptType="";
						strSeries = "";

					}
					else if(strArrSplitted.Length==6)
					{
						strSymName=strArrSplitted[0];
						strExchange=strArrSplitted[1];
						strInstType=strArrSplitted[2]; 
						strExpDate=strArrSplitted[3];
						strStrike=strArrSplitted[4]; 
						strOptType=strArrSplitted[5];
						strSeries = "";
					}

					s=new SelectedSymbol();
					s.strSymbol=strSymName;
					s.strExchange=strExchange;
					s.strInstType=strInstType;
					s.strExpDate=strExpDate;
					s.strStrike=strStrike;
					s.strOptType=strOptType;
					s.strSeries=strSeries;
					l_Symbols.Add(s);


                    if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                    {
                        l_CurrExchange = MdiTrading.CurrentExchanges[strExchange];
                    }
                    else
                    {
                        return;
                    }
					// A single FO entry is enough to show the futures and options columns.
					if (l_CurrExchange.SetGetExgType.Equals ("FO"))
					{
						l_frmAdd.ShowFAOColumns();
					}
				}
				
			}

			l_frmAdd.LoadInstrumentsFromPanel();
			// For example, if the grid reports 6 rows after loading, the label shows 20 - 6 + 1 =
			// 15.
			int l_Rows=20-l_frmAdd.fgcAddSymbols.Rows+1;
			l_frmAdd.lblRows.Text="Remaining Rows : " + l_Rows.ToString();

			// Cleared before the dialog opens; after OK it is read again as the list to rebuild
			// from.
			l_Symbols.Clear();
			l_frmAdd.ShowDialog();
			if(l_frmAdd.isOkClick)
			{
				MdiTrading.changed=true;

				// Panels are collected into a separate list first so the removals below do not
				// alter the collection being walked.
				List<Panel> lstContols=new List<Panel>() ;
				foreach(Control c in MdiPanel.Controls)
				{
					if(c is Panel)
					{
						lstContols.Add((Panel)c);
					}
				}

				for (int i=0;i<lstContols.Count;i++)
				{
					RemoveTickerObject (lstContols[i].Name );
				}

				// Only panels that RemoveTickerObject did not match are still in the host here.
				// Such a panel is appended when some entry in l_Symbols differs from it on symbol,
				// exchange, instrument type, strike, option type or series. Expiry is not
				// compared, and with an empty l_Symbols nothing is appended.
				foreach(Control cc in MdiPanel.Controls)
				{

					strArrSplitted=null;
					strSymName=null;
					strExchange=null;
					strInstType=null;
					strExpDate=null;
					strStrike = null;
					strOptType=null;
					strSeries ="";

					if(cc is Panel)
					{
						strArrSplitted=cc.Name.Split(new char[]{'.'});
						if(strArrSplitted.Length==3)
						{
							strSymName=strArrSplitted[0];
							strExchange=strArrSplitted[1];
							strInstType=""; 
							strExpDate="";
							strStrike="";
							strOptType="";
							strSeries=strArrSplitted[2];

						}
						else if(strArrSplitted.Length==4)
						{
							strSymName=strArrSplitted[0];
							strExchange=strArrSplitted[1];
							strInstType=strArrSplitted[2]; 
							strExpDate=strArrSplitted[3];
							strStrike="";
							strOptType="";
							strSeries = "";

						}
						else if(strArrSplitted.Length==6)
						{
							strSymName=strArrSplitted[0];
							strExchange=strArrSplitted[1];
							strInstType=strArrSplitted[2]; 
							strExpDate=strArrSplitted[3];
							strStrike=strArrSplitted[4]; 
							strOptType=strArrSplitted[5];
							strSeries = "";
						}

						s=new SelectedSymbol();
						s.strSymbol=strSymName;
						s.strExchange=strExchange;
						s.strInstType=strInstType;
						s.strExpDate=strExpDate;
						s.strStrike=strStrike;
						s.strOptType=strOptType;
						s.strSeries=strSeries;


						bool bFound=false;
						foreach(SelectedSymbol s_sel in l_Symbols)
						{
							if(!s_sel.strSymbol.Equals (s.strSymbol))
							{
								bFound=true;
							}
							else if(!s_sel.strExchange.Equals (s.strExchange))
							{
								bFound=true;
							}
							else if(!s_sel.strInstType.Equals (s.strInstType))
							{
								bFound=true;
							}
							else if(!s_sel.strStrike.Equals (s.strStrike))
							{
								bFound=true;
							}
							else if(!s_sel.strOptType.Equals (s.strOptType))
							{
								bFound=true;
							}
							else if(!s_sel.strSeries.Equals (s.strSeries))
							{
								bFound=true;
							}
						}
						if(bFound)
						{
							l_Symbols.Add(s);
						}
					}
					
				}
				// The updaters are dropped because AddTickerObject appends a fresh one per symbol
				// and StartSubscribe pairs them with m_arRecords by index.
				m_arUpdate.Clear();
				foreach(SelectedSymbol sy in l_Symbols)
				{
					AddTickerObject(sy);
				}
				StartSubscribe();
			}
		}
	}
}
