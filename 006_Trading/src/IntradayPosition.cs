/*
 * Declares the shared state of a MagicForm-derived form (order, filter, subscription, record and
 * display fields used by the rest of the partial class) and releases its designer component
 * container when the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using FEAPI;
using OMSMessagingAPI.Messages;
using System.Threading;

namespace Trading
{
    public partial class IntradayPosition : MagicForm
    {
		/// <summary>
		/// Owned by this form, so Dispose releases it, but only on the disposing path and only when
		/// it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
    	public OMSDTOFactory lobjDTOFactory;
    	public OMSDTOFactory lobjDTOFactoryMail;

        private Workspace pWrkSpc;
        private MdiTrading frmMdi;
        public string			userCode;
        public string			venueCode;
        public string			symbol;
        private	ExchangeHelper	a_ExgHelper;
        private string		    strCurrentExg;
        private string		    strCurrentScrip;
        private	OrderInfo		ordInfo;
        public CiRecord m_CiRec;
        public string			m_ProType;
        public string m_UserCode;
        public int m_PendBoughtQty;
        public int m_PendSoldQty;
        private string DealerLoc = null;
        public bool IsActiveIntraDay = false;

        private int DispNo;
        private bool allowQuery = false;
        
        Dictionary<string, int> m_WidthDict;
        private SaveAndRestore3 saveandrestre;
        private Dictionary<string, bool> colDetails;//used for field Chooser
        private OrderFilterClass m_OrderFilterClass;
        private OrderFilterClass m_OrderFilterClassNew;
        private OrderFilterForm m_OrdFilterFrm;
        private SubscriptionRequest m_subscriptionRequest;
        private SubscriptionRequest m_DupsubscriptionRequest;
        /// <summary>
        /// Keyed by int, so each key holds at most one CiRecord and adding a duplicate key with Add
        /// throws.
        /// </summary>
        public Dictionary<int, CiRecord> m_arDispRecords;
        public Dictionary<int, MTMFields> m_arMTMvalues;
        private List<RecordUpdater> m_arUpdate;
		private List<RecordUpdater> m_arRecDupUpdate;
        private RecordUpdater recUpdate;
        string nPrecision = "1";
        string strMailId;
        public List<string> a_DateList;
        public List<string> a_strikeList;
        public List<string> a_SymList;
        string CurrentSector = "ALL";
        CTimer m_Timer;
        private System.Windows.Forms.Timer SuspendTimer;
        public bool btnSearchClick = false;
        private ApplyThemes frmApplyThemes;
        public bool b_FormShow;
        public bool userClicked = false;
        /// <summary>
        /// Starts null rather than empty, so any reader must test for null before indexing it.
        /// </summary>
        private string[] savedSelectData = null;
        private Point scrollPoint = new Point(0, 0);
        /// <summary>
        /// Created empty at construction, so lookups and inserts need no null check before the
        /// first entry is added.
        /// </summary>
        private Dictionary<String, int> positionRowMap = new Dictionary<string, int>();
        public UserCtrlAddInstrument objUserCntrl = new UserCtrlAddInstrument();
    	/// <summary>
    	/// Managed objects are released only when disposing is true, because a finalizer call
    	/// (false) must not touch other managed objects, while base.Dispose runs in both cases so
    	/// MagicForm can release its own resources.
    	/// </summary>
    	protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
