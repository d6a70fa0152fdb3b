/*
 * Represents one market-data record. It holds descriptive strings (name, RIC, exchange, ISIN,
 * expiry, strike, option type), alert settings, and a SortedList of CiField objects keyed by field
 * id. LoadFIDs or Add fill the field list, SetFieldDisplayFormat applies the venue decimal count
 * to numeric fields, and the Get/Set helpers read and write field data by id. SetDisplayForm must
 * attach a MagicForm before OnUpdate runs. OnUpdate takes an MDSMsg, stores the new values in the
 * matching fields, checks the price alert, and pushes changes to that form through an UpdateWatch
 * overload chosen by the parts of the RIC.
 */
namespace Trading
{
	using System;
	using System.Resources;
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
	using System.Data.OleDb;
	using System.Data;
	using System.Text;
	using FEAPI.Common;

	//----------------------------------------------
	// Class CiRecord
	//----------------------------------------------
	public class CiRecord
	{
		public string m_strName;
		private string m_strISIN;
		private string m_strSpot;
		private bool m_Spot;
		private string m_strSeries;
		private string m_strRIC;
		private int m_nIdxRow;
		private bool m_bBuyBack;
		private int m_nKey;
		public string m_strExchange;
		private int m_nAlertFid;
		private bool m_bShowAlert;
		private string m_strAlert;
		private double m_AlertValue;
		private bool m_bSetAlert;
		private bool m_bStopAlert;
		private string m_AlertTime;
		private string m_AlertToDate;

		private string m_instType;

		private string m_expDate;

		private string m_optType;
		public bool is_security = true;
		private string m_strikePrice;
		private string m_Pivot;
		private string m_Margin;
		private string m_AppSpan;
		private string m_strScripcode;
		public string m_recordType;
		private string m_buySell = "";
		/// <summary>
		/// When true, OnUpdate sends each known field's distinct values to the form instead of
		/// running the per-instrument branches.
		/// </summary>
		public bool m_bTopRankUpdateRec;
		/// <summary>
		/// Scratch slot that the lookup and update methods reuse; it holds whichever field was
		/// touched last.
		/// </summary>
		private CiField m_Field;
		/// <summary>
		/// The form that receives every update; it is set through SetDisplayForm.
		/// </summary>
		public MagicForm frm;
		private bool m_SetComments;
		private string m_reserachmsg = "";
		//***************************************************
		private string m_ValidUpto = "";
		private string m_TrendImage = "";
		//***************************************************
		public CiRecord()
		{
			// Blanks the descriptive strings so GetAlert and later comparisons see empty text.
			// Unlike the named constructor, it leaves p_strSeries and m_recordType null.
			p_Spot = false;
			p_strISIN = "";
			p_strSpot = "";
			p_strName = "";
			p_Exchange = "";
			p_RIC = "";
			p_AlertTime = "";
			p_expDate = "";
			p_instType = "";
			p_strikePrice = "";
			p_optType = "";
            p_Pivot = "";
            // Defaults to two decimals, so GetDisplayformat returns "0.00" until
            // setVenueDisplayFormat changes it.
            m_venueDisplayFormat = 2;
			p_Margin = "";
			p_AppSpan = "";
			p_isSpread = "";
			p_spreadscripcode = "";
			p_expDate1 = "";
			p_expDate2 = "";

		}

		/// <summary>
		/// Works like the default constructor but also sets the name and blanks the series and
		/// record type.
		/// </summary>
		public CiRecord(string strname)
		{
			p_Spot = false;
			p_strName = strname;

			p_strISIN = "";
			p_strSpot = "";

			p_Exchange = "";
			p_RIC = "";
			m_recordType = "";
			p_AlertTime = "";
			p_expDate = "";
			p_instType = "";
			p_strikePrice = "";
			p_optType = "";
            p_Pivot = "";
            m_venueDisplayFormat = 2;
			p_Margin = "";
			p_AppSpan = "";
			p_strSeries = "";
			p_isSpread = "";
			p_spreadscripcode = "";
			p_expDate1 = "";
			p_expDate2 = "";

		}

		~CiRecord()
		{
		}
		public string p_strISIN
		{
			get
			{
				return m_strISIN;
			}
			set
			{
				m_strISIN = value;
			}
		}
		public string p_strSpot
		{
			get
			{
				return m_strSpot;
			}
			set
			{
				m_strSpot = value;
			}
		}
		public bool p_Spot
		{
			get
			{
				return m_Spot;
			}
			set
			{
				m_Spot = value;
			}
		}
		public int p_RowIndex
		{
			get
			{
				return m_nIdxRow;
			}
			set
			{
				m_nIdxRow = value;
			}
		}
		public int p_Key
		{
			get
			{
				return m_nKey;
			}
			set
			{
				m_nKey = value;
			}
		}

		public string p_strName
		{
			get
			{
				return m_strName;
			}
			set
			{
				m_strName = value;
			}

		}

        /// <summary>
        /// Number of decimals used by GetDisplayformat and pushed to numeric fields by
        /// SetFieldDisplayFormat.
        /// </summary>
        public int setVenueDisplayFormat
        {
            get
            {
                return m_venueDisplayFormat;
            }
            set
            {
                m_venueDisplayFormat = value;
            }
        }
        /// <summary>
        /// Builds "0." followed by one zero per decimal: 3 gives "0.000", and 0 or a negative count
        /// gives just "0.".
        /// </summary>
        public string GetDisplayformat()
        {
            string displayFormat = "0.";
            for (int index = 0; index < m_venueDisplayFormat; index++)
            {
                displayFormat += "0";
            }
            return displayFormat;
           
        }


		///////////////////////////////////////////////
		private string m_isSpread;
		public string p_isSpread
		{
			get
			{
				return m_isSpread;
			}
			set
			{
				m_isSpread = value;
			}

		}
		private string m_spreadscripcode;
		public string p_spreadscripcode
		{
			get
			{
				return m_spreadscripcode;
			}
			set
			{
				m_spreadscripcode = value;
			}

		}
		private string m_expDate1;
		public string p_expDate1
		{
			get
			{
				return m_expDate1;
			}
			set
			{
				m_expDate1 = value;
			}

		}
		private string m_expDate2;
		public string p_expDate2
		{
			get
			{
				return m_expDate2;
			}
			set
			{
				m_expDate2 = value;
			}

		}
		public string p_strScripcode
		{
			get
			{
				return m_strScripcode;
			}
			set
			{
				m_strScripcode = value;
			}

		}
		///////////////////////////////////////////////

		public string p_strSeries
		{
			get
			{
				return m_strSeries;
			}
			set
			{
				m_strSeries = value;
			}

		}

		public string p_Exchange
		{
			get
			{
				return m_strExchange;
			}
			set
			{
				m_strExchange = value;
			}

		}

		public string p_RIC
		{
			get
			{
				return m_strRIC;
			}
			set
			{
				m_strRIC = value;
			}

		}

		public int p_AlertField
		{
			get
			{
				return m_nAlertFid;
			}
			set
			{
				m_nAlertFid = value;
			}
		}

		public string p_Alert
		{
			get
			{
				return m_strAlert;
			}
			set
			{
				m_strAlert = value;
			}

		}

		public bool p_ShowAlert
		{
			get
			{
				return m_bShowAlert;
			}
			set
			{
				m_bShowAlert = value;
			}

		}

		public bool p_SetAlert
		{
			get
			{
				return m_bSetAlert;
			}
			set
			{
				m_bSetAlert = value;
			}

		}
		public bool p_SetComments
		{
			get
			{
				return m_SetComments;
			}
			set
			{
				m_SetComments = value;
			}

		}

		public string p_SetAlertToDate
		{
			get
			{
				return m_AlertToDate;
			}
			set
			{
				m_AlertToDate = value;
			}

		}


		public bool p_StopAlert
		{
			get
			{
				return m_bStopAlert;
			}
			set
			{
				m_bStopAlert = value;
			}

		}
		public double p_AlertValue
		{
			get
			{
				return m_AlertValue;
			}
			set
			{
				m_AlertValue = value;
			}

		}

		public string p_AlertTime
		{
			get
			{
				return m_AlertTime;
			}
			set
			{
				m_AlertTime = value;
			}

		}

		public string p_instType
		{
			get
			{
				return m_instType;
			}
			set
			{
				m_instType = value;
			}

		}

		public string p_expDate
		{
			get
			{
				return m_expDate;
			}
			set
			{
				m_expDate = value;
			}

		}

		public string p_optType
		{
			get
			{
				return m_optType;
			}
			set
			{
				m_optType = value;
			}

		}

		public string p_strikePrice
		{
			get
			{
				return m_strikePrice;
			}
			set
			{
				m_strikePrice = value;
			}

		}

		public string p_Pivot
		{
			get
			{
				return m_Pivot;
			}
			set
			{
				m_Pivot = value;
			}

		}

		public string p_Margin
		{
			get
			{
				return m_Margin;
			}
			set
			{
				m_Margin = value;
			}
		}

		public string p_AppSpan
		{
			get
			{
				return m_AppSpan;
			}
			set
			{
				m_AppSpan = value;
			}
		}

		public bool p_BuyBack
		{
			get
			{
				return m_bBuyBack;
			}
			set
			{
				m_bBuyBack = value;
			}
		}

		public string p_buySell
		{
			get
			{
				return m_buySell;
			}
			set
			{
				m_buySell = value;
			}
		}

		public string p_ValidUpto
		{
			get
			{
				return m_ValidUpto;
			}
			set
			{
				m_ValidUpto = value;
			}
		}

		public string p_TrendImage
		{
			get
			{
				return m_TrendImage;
			}
			set
			{
				m_TrendImage = value;
			}
		}
		public string p_researchMsg
		{
			get
			{
				return m_reserachmsg;
			}
			set
			{
				m_reserachmsg = value;
			}
		}
		
		/// <summary>
		/// ResetContent sets this back to true.
		/// </summary>
		public bool isInitial = true;


		
		public bool p_AddBlankRow
		{
			get
			{
				return m_AddBlankRow;
			}
			set
			{
				m_AddBlankRow = value;
			}
		}

		/// <summary>
		/// Returns empty text unless p_SetAlert is true. Otherwise it joins localized pieces: a
		/// label for the watched field, the name, the comparison, the value and, when present, the
		/// alert time.
		/// </summary>
		public string GetAlert()
		{

			string strAlert = "";
			if (p_SetAlert)
			{
				// Only fields 10, 7 and 9 get a label; any other id adds nothing before the name.
				switch (p_AlertField)
				{
					case 10:
						strAlert += Trading.MdiTrading.resources.GetString("Last Traded  Price") + Trading.MdiTrading.resources.GetString("of");
						break;
					case 7:
						strAlert += Trading.MdiTrading.resources.GetString("Best Buy Price") + Trading.MdiTrading.resources.GetString("of");
						break;
					case 9:
						strAlert += Trading.MdiTrading.resources.GetString("Best Sell Price") + Trading.MdiTrading.resources.GetString("of");
						break;
				}
				strAlert += p_strName;

				// For field 10, operator G and value 100, the result is the localized "Last Traded
				// Price" and "of", then the name, "is Greater Than" and "100", all run together.
				switch (p_Alert)
				{
					case "E":
						strAlert += Trading.MdiTrading.resources.GetString("is Equal To");
						break;
					case "G":
						strAlert += Trading.MdiTrading.resources.GetString("is Greater Than");
						break;
					case "L":
						strAlert += Trading.MdiTrading.resources.GetString("is Less Than");
						break;
				}
				strAlert += p_AlertValue.ToString();

				// p_AlertTime must not be null here; both constructors set it to an empty string.
				if (!p_AlertTime.Equals(""))
				{
					strAlert += Trading.MdiTrading.resources.GetString("Alert Time") + p_AlertTime;
				}
			}
			return strAlert;
		}

		/// <summary>
		/// Returns the field with this id, or null when the record has none; a found field is also
		/// left in m_Field.
		/// </summary>
		public CiField GetFieldByFid(int nFid)
		{
			try
			{
				if (m_arField.ContainsKey(nFid))
				{
					m_Field = m_arField[nFid];
					return m_Field;
				}
				else
				{
					return null;
				}
			}
			catch (KeyNotFoundException)
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the field's data as text, or an empty string when the id is unknown.
		/// </summary>
		public string GetFieldDataByIndex(int nIdx)
		{
			try
			{
				if (m_arField.ContainsKey(nIdx))
				{					
					m_Field = m_arField[nIdx];
					return m_Field.p_Data.ToString();
				}
				else
				{
					return "";
				}
			}
			catch (KeyNotFoundException)
			{
				return "";
			}
		}

		/// <summary>
		/// Returns false instead of throwing when the id is unknown, because the SortedList indexer
		/// throws KeyNotFoundException for a missing key. No new field is created.
		/// </summary>
		public bool SetFieldDataByIndex(int nIdx, string strData)
		{
				try
				{
					m_Field = m_arField[nIdx];
					m_Field.p_Data = strData;
					m_arField[nIdx] = m_Field;
					return true;
				}
				catch(KeyNotFoundException)
				{
						return false;
				}
		}

		/// <summary>
		/// Sets the field's numeric flag, then adds it; SortedList.Add throws if the field id is
		/// already present.
		/// </summary>
		public void Add(int fid, ref CiField pFld, int Numeric)
		{
			pFld.setGetCheckNumeric = Numeric;

			m_arField.Add(fid, pFld);
		}

		/// <summary>
		/// Empties the field list, so later lookups by id return null or empty text.
		/// </summary>
		public void DeleteAllFields()
		{
			m_strRIC.Remove(0);
			m_strName.Remove(0);
			m_arField.Clear();
		}
		/// <summary>
		/// Blanks the descriptive strings and each field's content but keeps the fields themselves
		/// and the alert settings, so the record can be reused for another instrument.
		/// </summary>
		public void ResetContent()
		{
			this.p_RIC = "";
			this.p_strName = "";
			this.p_Exchange = "";
			this.p_strISIN = "";
			this.p_strSpot = "";
			p_strScripcode = "";
			p_optType = "";
			this.p_expDate = "";
			this.p_instType = "";
			this.p_strikePrice = "";
			p_strSeries = "";
            p_Pivot = "";
            this.p_Margin = "";
			p_AppSpan = "";
			ResetAllCiFieldContents();
			isInitial = true;
		}

		public void ResetAllCiFieldContents()
		{
			IList<int> keyCol = m_arField.Keys;

			foreach (int key in keyCol)
			{
				m_Field = m_arField[key];
				m_Field.ResetContent();
			}
		}
		/// <summary>
		/// Creates one CiField per id in the helper's dictionary and uses the dictionary value as
		/// its numeric flag. At the first id already present it logs and stops, keeping the ids
		/// added before it; it returns 0 either way.
		/// </summary>
		public int LoadFIDs(FIDHelper a_Fid)
		{
			ICollection<int> mKeyCol = a_Fid.GetFIDDict().Keys;
			foreach (int mKey in mKeyCol)
			{
				m_Field = new CiField(mKey);
				m_Field.setGetCheckNumeric = a_Fid.GetFIDDict()[mKey];

				if (m_arField.ContainsKey(mKey))
				{
					MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Field Id already exist in cirecord");
					return 0;
				}
				m_arField.Add(mKey, m_Field);
			}
			return 0;
		}
		/// <summary>
		/// Only fields flagged numeric (value 1) get the venue decimal count.
		/// </summary>
		public void SetFieldDisplayFormat()
		{			
            foreach (CiField _field in this.m_arField.Values)
            {
                if (_field.setGetCheckNumeric == 1)
                {
                    _field.setDisplayFormat = m_venueDisplayFormat;
                }
            }
		}

		/// <summary>
		/// Returns the live list, so any change the caller makes affects this record.
		/// </summary>
		public SortedList<int, CiField> GetArrayList()
		{
			return m_arField;
		}

		//------------------------------------------
		// Process new Replay
		//------------------------------------------
		public void OnChartReplay(MDSMsg msg)
		{
		}

		//------------------------------------------
		// Process new Update
		//------------------------------------------
		public void OnUpdate(MDSMsg msg)
		{
			try
			{


				// p_RIC is split on dots, and parts 0 and 2 choose the branch below. A RIC with
				// fewer than three parts makes the strRIC[2] checks throw into the catch.
				string[] strRIC = p_RIC.Split('.');
                
				CiField pFld=null;

				if (msg == null)
				{
					return;
				}
				// Field 76 must equal p_RIC, so messages meant for other records are ignored.
				if (!msg.getField(76).GetFirstElement().ToString().Equals(p_RIC))
				{
					return;
				}
				// For indices only fields 10 and 22 go to the form, and the record's own field
				// data is not updated.
				if (strRIC[0].Equals("2"))//Indices
				{
            		if(msg != null)
					frm.UpdateWatch(msg.getField(10), msg.getField(22), this);
				}
				else
				{
					if (m_bTopRankUpdateRec)
					{
                        ArrayList RemovedIndividual = new ArrayList();
                        //To Update Top20 etc.. given in Quote Request
                        int iFid=0;
                        // Each message field is reduced to its distinct values and sent to the
                        // form only if the record holds that id; stored field data is not changed.
                        foreach (Field field in msg)
                        {
                            RemovedIndividual.Clear();

                            iFid=field.fieldID;

                            ArrayList individualValues = new ArrayList();
                            foreach (object d in field)
                            {
                                if (!individualValues.Contains(d))
                                    individualValues.Add(d);
                            }
                            if (m_arField.ContainsKey(iFid))
                            { frm.UpdateWatch(individualValues, iFid); }

                        }
					
                    }
					else
					{
						// When part 2 is "6", only ids 35, 10, 11, 12, 19, 20 and 22 are gathered.
						// Doubles are formatted with the field's precision and sent as one
						// dictionary, while each field keeps the message's first element.
						if (strRIC[2].Equals("6"))//save copy of bbp,bbq,bsp,bsq if it is option screen request
						{	
                            Dictionary<int, ArrayList> FieldsDic = new Dictionary<int, ArrayList>();
                            ArrayList Updatefieldvals = new ArrayList();

                            int iFid = 0;
                            foreach (Field field in msg)
                            {
                                Updatefieldvals=new ArrayList();
                                iFid = field.fieldID;

                                if (m_arField.ContainsKey(iFid))
                                {
                                    if (iFid == 35 || iFid == 10 || iFid == 11 || iFid == 12 || iFid == 19 || iFid == 20 || iFid == 22)
                                    {
                                        pFld = m_arField[iFid];
                                        foreach (object d in field)
                                        {
                                            Updatefieldvals.Add(d.GetType() == typeof(double) ? ((double)d).ToString(pFld.SetGetPrecision) : d);
                                        }
                                        // Dictionary.Add throws if an id repeats within one
                                        // message, which ends the whole update in the catch.
                                        FieldsDic.Add(iFid, Updatefieldvals);
                                        pFld.p_Data = field.GetFirstElement();
                                    }
                                }
                            }

                            frm.UpdateWatch(FieldsDic);
						}
						else if(strRIC[2].Equals("2") || strRIC[2].Equals("6") || strRIC[2].Equals("7") || strRIC[2].Equals("8")|| strRIC[2].Equals("22"))
						{
							Dictionary<int, ArrayList> FieldsDic = new Dictionary<int, ArrayList>();
							ArrayList Updatefieldvals = new ArrayList();
							
							int iFid = 0;
							foreach (Field field in msg)
							{
								Updatefieldvals=new ArrayList();

								iFid = field.fieldID;

								if (m_arField.ContainsKey(iFid))
								{
									if (iFid == 6 || iFid == 7 || iFid == 8 || iFid == 9 || iFid == 74 || iFid == 75)
									{
										pFld = m_arField[iFid];
										foreach (object d in field)
										{
											Updatefieldvals.Add(d.GetType() == typeof(double) ? ((double)d).ToString(pFld.SetGetPrecision) : d);
										}
										FieldsDic.Add(iFid, Updatefieldvals);
										pFld.p_Data = field.GetFirstElement();
									}
								}
							}
		 					frm.UpdateWatch(FieldsDic);
						}
						else
						{
							// For every other RIC, each known field takes the message's first
							// element, and the form is told once at the end if anything changed.
							Boolean bUpdated = false;
							int nFid = 0;
							int totalFields = msg.no_of_Fields();
							bool setFlipDDEEnable = false;
							// Updates are forwarded to FlipDDE only for RICs whose part 2 is "1",
							// and only while MdiTrading.FlipDDEEnable is on.
							if (strRIC[2].Equals("1"))
								setFlipDDEEnable = true;
							
							foreach (Field f in msg)
							{
								nFid = f.fieldID;
								if (m_arField.ContainsKey(nFid))
								{
									pFld = m_arField[f.fieldID];
									pFld.p_Data = f.GetFirstElement();
									if (setFlipDDEEnable && MdiTrading.FlipDDEEnable)
									{
										MdiTrading.FlipDDE.OnUpdate(p_RIC, nFid.ToString(), pFld.p_Data.ToString());										
									}
									
									bUpdated = true;
									// The alert is checked only for the watched field, and only
									// while it is set, not stopped and not yet shown. The value
									// must be a boxed double, or the cast throws.
									if ((m_bSetAlert) && (nFid == p_AlertField) && (!m_bStopAlert) && (!m_bShowAlert))
									{
										switch (p_Alert)
										{
											case "E":
												if ((double)f.GetFirstElement() == p_AlertValue)
												{
													// Setting both flags makes the alert fire once. With
													// p_Alert "G" and p_AlertValue 100, an update of
													// 100.5 trips it, and later updates are ignored
													// until the flags are cleared.
													p_ShowAlert = true;
													p_StopAlert = true;
												}
												break;
											case "G":
												if ((double)f.GetFirstElement() > p_AlertValue)
												{
													p_ShowAlert = true;
													p_StopAlert = true;
												}
												break;
											case "L":
												if ((double)f.GetFirstElement() < p_AlertValue)
												{
													p_ShowAlert = true;
													p_StopAlert = true;
												}
												break;
										}
									}
								}
							}
							if (bUpdated)
							{
								frm.UpdateWatch(this);
							}
						}
					}
				}
			}

			catch (Exception ex)
			{
				// Every failure, including a null frm, is logged at Info level and the rest of the
				// update is dropped.
				MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error Inside OnUpdate : " + ex.Message);
			}
			
		}

		/// <summary>
		/// Must be called before OnUpdate, which sends every change to frm.
		/// </summary>
		public void SetDisplayForm(MagicForm frmMain)
		{
			frm = frmMain;
		}
		
		
		private bool m_AddBlankRow;
		private int m_venueDisplayFormat=2;
		/// <summary>
		/// Full field list, kept sorted by field id.
		/// </summary>
		private SortedList<int, CiField> m_arField = new SortedList<int, CiField>();//full list of all fields
	}

	//END Class CiRecord
}
