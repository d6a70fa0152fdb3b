/*
 * Prepares the order-entry form for a new order, a modified order or a batch order, and hides it
 * again on close. The first FillOrder overload pauses subscription and resets the form. It fills
 * client, custodian and instrument fields from a market record, with separate paths for the FO
 * segment and other segments, then resumes subscription with StartSubscribe. The second overload
 * takes an existing OrderInfo, records its ids and quantities on the form, and hands the field
 * filling to SetOrdinfoData. SetControls locks the fields that must not change while modifying. On
 * close, CloseWithoutModify writes an open batch order back before the form is hidden.
 */
namespace Trading
{
    using OMSMessagingAPI.Messages;
    using System;
    using System.Data;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;

    public partial class OrderSmartPlus : MagicForm
    {
        /// <summary>
        /// Opens the form for a fresh order, starting from an optional market record, custom info,
        /// client code and earlier order details; m_bBuy picks the side and which record field
        /// supplies the default price.
        /// </summary>
        public void FillOrder(bool m_bBuy, string strProduct, CiRecord pRec, CustomInfo pCustInfo, string userCode, OrderInfo ordInfo)
        {
            // Subscription is switched off while the controls are filled, and switched back on at
            // the end of the method, just before StartSubscribe.
            subscribe = false;
            ClearDPR();
            HideOrShowDNC(m_bBuy);
            b_QtyLeave = true;
            m_ModifyOrder = false;
            pCustomInfo = pCustInfo;
            // m_ModifyOrder was set to false just above, so SetControls puts every control into
            // its new-order state.
            SetControls(m_ModifyOrder);
            cmbPriceCond.SelectedIndex = 0;
            ClearAll();
            // An empty product string leaves the product selection as it is.
            if (strProduct != "")
                setProductType(strProduct);
            // The client code is trimmed and upper-cased, so " ab12 " becomes "AB12".
            if (!string.IsNullOrEmpty(userCode))
            {
                txtClientId.Text = userCode.Trim().ToUpper();
            }
            // For client logins, a custodian setting of exactly "CUSTODIAN" means the participant
            // id is looked up per client, and that lookup may also set the client type through the
            // ref combo. Any other value is used directly as the participant id, and the client
            // type is looked up on its own.
            if (MdiTrading.UserDetails != null && MdiTrading.UserDetails.m_bClient)
            {
                if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
                    txtPartiID.Text = ClientDetails.GetCustodian(txtClientId.Text.Trim(), m_exchange, ref cmbClientType);
                else
                {
                    txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
                    cmbClientType.Text = ClientDetails.GetClientType(txtClientId.Text.Trim(), m_exchange);
                }
            }
            if (pRec != null)
            {
                // FO instruments are chosen through instrument type, symbol, expiry, strike and
                // option type. Other segments use symbol and series.
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    cmbInstType.SelectedItem = pRec.p_instType;

                    cmbSymbol.SelectedItem = pRec.p_strName;

                    cmbDate.SelectedItem = pRec.p_expDate;

                    // Strike and option type are enabled only for instrument types starting with
                    // "OPT", so the two checks below fill them only for options.
                    EnableStrikeOptType(cmbInstType.SelectedItem.ToString().StartsWith("OPT"));

                    if (cmbStrike.Enabled)
                    {
                        cmbStrike.SelectedItem = (Convert.ToDouble(pRec.p_strikePrice)).ToString(nPrecision);
                    }

                    if (cmbOptType.Enabled)
                    {
                        cmbOptType.SelectedItem = pRec.p_optType;
                    }
                    // Buy orders take their default price from record field 9 and sell orders from
                    // field 7, each formatted with that field's own precision. Any failure, such
                    // as a missing field or a non-double value, is swallowed and the price is left
                    // as it was.
                    try
                    {
                        if (m_bBuy)
                            txtPrice.Text = ((double)pRec.GetFieldByFid(9).p_Data).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
                        else
                            txtPrice.Text = ((double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);
                    }
                    catch { }

                    //Market Order No Defualt Price
                    if (pCustomInfo != null && pCustomInfo.orderType.ToUpper() == "MKT")
                    {
                        // For market orders this runs after the record price, so it replaces that
                        // price with the exchange helper's default precision string.
                        txtPrice.Text = a_ExgHelper.GetPrecision();//default precision
                    }

                    strScripCode = pRec.p_strScripcode;
                    string marketLot_F_M = GetMarketLot(pRec);
                    if (ordInfo != null)
                    {
                        txtQty.Text = ordInfo.SetGetQty.ToString();
                    }
                    else
                    {
                        txtQty.Text = marketLot_F_M;
                    }

                    // actQty holds the contract's market lot and is used later to turn quantities
                    // into lots. If the lot fails to parse, actQty becomes 0.
                    long.TryParse(marketLot_F_M, out actQty);
                    if (actQty > 0)
                    {
                        if (ordInfo != null)
                        {
                            decimal qty = 0;
                            decimal.TryParse(ordInfo.SetGetQty.ToString(), out qty);
                            // Convert.ToInt32 on a decimal rounds to the nearest whole number,
                            // with halves going to the even one. For example, 150 / 50 gives 3
                            // lots, 175 / 50 (3.5) gives 4, and 125 / 50 (2.5) gives 2.
                            txtLot.Text = Convert.ToInt32(qty / actQty).ToString();
                        }
                        else
                            txtLot.Text = "1";
                    }
                    else
                    {
                        // A lot of zero or less is treated as an invalid contract: a warning is
                        // shown, and the form is closed once the user presses OK.
                        if (MessageBox.Show(MdiTrading.resources.GetString("msgInvalidContract"), MdiTrading.resources.GetString("InvalidContract"), MessageBoxButtons.OK, MessageBoxIcon.Warning).Equals(DialogResult.OK))
                            btnClose_Click(null, null);
                    }
                }
                else
                {
                    cmbSymbol.Text = pRec.p_strName;
                    // LoadSeries runs before the series is selected, and the record's series is
                    // selected only if the reloaded list contains it.
                    LoadSeries();
                    if (cmbSeries.Items.Contains(pRec.p_strSeries))
                        cmbSeries.SelectedItem = pRec.p_strSeries;
                    try
                    {
                        // Unlike the FO path, this branch checks each field for null first, so a
                        // buy whose field 9 is missing falls through to field 7.
                        if (m_bBuy && pRec.GetFieldByFid(9) != null)
                        {
                            txtPrice.Text = ((double)pRec.GetFieldByFid(9).p_Data).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
                        }
                        else if (pRec.GetFieldByFid(7) != null)
                        {
                            txtPrice.Text = ((double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);
                        }
                    }
                    catch { }
                    if (ordInfo != null)
                    {
                        txtQty.Text = ordInfo.SetGetQty.ToString();
                    }
                    //Market Order No Defualt Price
                    if (pCustomInfo != null && pCustomInfo.orderType.ToUpper() == "MKT")
                    {
                        txtPrice.Text = a_ExgHelper.GetPrecision();//default precision
                    }
                }
                // Lot state, focus and series state are applied only when a record was given,
                // after its fields are in place.
                EnableDisableLot();
                setQtyLotFocus();
                EnableSeries(!a_ExgHelper.SetGetExgType.Equals("FO"));
            }
            // Gives the remarks box the default text "BATCH1".
            this.txtRemarks.Text = "BATCH" + 1;
            SetBuySell(m_bBuy);
            subscribe = true;
            StartSubscribe();
        }

        /// <summary>
        /// For FO, the series list is emptied and disabled, and the derivative selectors are
        /// enabled. Otherwise, all four derivative lists are emptied, series is enabled, and the
        /// derivative selectors are disabled.
        /// </summary>
        private void EnableDisableControls()
        {
            if (a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                cmbSeries.Items.Clear();
                cmbSeries.Enabled = false;
                EnableInstTyprExpDate(true);
                EnableStrikeOptType(true);
            }
            else
            {
                this.cmbInstType.Items.Clear();
                this.cmbDate.Items.Clear();
                this.cmbStrike.Items.Clear();
                this.cmbOptType.Items.Clear();
                cmbSeries.Enabled = true;
                EnableInstTyprExpDate(false);
                EnableStrikeOptType(false);
            }
        }

        /// <summary>
        /// The lot box is cleared and disabled only for the CM segment. Every other segment, FO
        /// included, leaves it enabled.
        /// </summary>
        private void EnableDisableLot()
        {
            if (a_ExgHelper.SetGetExgType.Equals("CM"))
            {
                this.txtLot.Text = "";
                this.txtLot.Enabled = false;
            }
            else
            {
                this.txtLot.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the form on an existing order: b_Modify chooses modify mode, and b_BatchOrd marks
        /// the order as coming from a batch list, which CloseWithoutModify checks later.
        /// </summary>
        public void FillOrder(bool b_Modify, OrderInfo a_OrdInfo, bool b_BatchOrd)
        {
            ClearDPR();
            ClearAll();
            // Client, custodian and client type are set here from whatever is in txtClientId at
            // that moment. SetOrdinfoData later runs the same lookup again, using the order's own
            // client id.
            if (MdiTrading.UserDetails != null && MdiTrading.UserDetails.m_bClient)
            {
                if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
                    txtPartiID.Text = ClientDetails.GetCustodian(txtClientId.Text.Trim(), m_exchange, ref cmbClientType);
                else
                {
                    txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
                    cmbClientType.Text = ClientDetails.GetClientType(txtClientId.Text.Trim(), m_exchange);
                }
            }
            this.Focus();
            b_QtyLeave = true;
            bool b_Buy = false;
            this.m_ModifyOrder = b_Modify;
            this.b_BatchOrder = b_BatchOrd;
            // The transaction id, pending quantity, executed quantity and the order itself are
            // kept on the form. CloseWithoutModify saves m_ModifyOrdInfo back when a batch order
            // is closed.
            this.m_TrandId = (long)a_OrdInfo.SetGetTransID;
            this.m_PendintQty = Convert.ToDouble(a_OrdInfo.SetGetPendingQty);
            this.m_ModifyOrdInfo = a_OrdInfo;
            this.n_ExecQty = Convert.ToDouble(a_OrdInfo.SetGetExecQty);
            // Only the texts "BUY" and "SELL" set the label. Any other value leaves the label
            // unchanged and treats the order as a sell.
            if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
            {
                b_Buy = true;
                this.lblBuySell.Text = MdiTrading.resources.GetString("BUY");
            }
            else if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("SELL"))
            {
                b_Buy = false;
                this.lblBuySell.Text = MdiTrading.resources.GetString("SELL");
            }
            HideOrShowDNC(b_Buy);
            SetBuySell(b_Buy);
            SetOrdinfoData(b_Buy, a_OrdInfo);
            // In modify mode, strike and option type are disabled after the order data is loaded,
            // so they cannot be changed.
            if (m_ModifyOrder)
            {
                EnableStrikeOptType(false);
            }
            setQtyLotFocus();
            StartSubscribe();
        }

        /// <summary>
        /// IsBatch is only ever set to true here, when the user's batchorder flag is "1". Save and
        /// remarks are then enabled or disabled to match IsBatch.
        /// </summary>
        public void BatchOrderEnableDisable()
        {
            if (MdiTrading.UserDetails.batchorder.Equals("1"))
                IsBatch = true;
            btnSave.Enabled = IsBatch;
            this.txtRemarks.Enabled = IsBatch;
        }

        /// <summary>
        /// b_ctrl drives venue, series and buy/sell, while the other controls follow the
        /// m_ModifyOrder field. The order of the steps matters: batch-modify mode re-enables save
        /// and remarks, and modify mode then disables them again.
        /// </summary>
        private void SetControls(bool b_ctrl)
        {
            this.cmbVenue.Enabled = !b_ctrl;
            this.cmbSeries.Enabled = !b_ctrl;
            cmbBuySell.Enabled = !b_ctrl;
            this.lblBuySell.Visible = m_ModifyOrder;
            // The client id is editable only for a new order entered by a non-client login.
            this.txtClientId.Enabled = !m_ModifyOrder && !MdiTrading.UserDetails.m_bClient;
            this.cmbSymbol.Enabled = !m_ModifyOrder;

            EnableInstTyprExpDate(!m_ModifyOrder);
            EnableStrikeOptType(!m_ModifyOrder);

            // The AnyWhere and DNC checkboxes are only touched while they are visible.
            if (chkAnyWhere.Visible == true)
                this.chkAnyWhere.Enabled = !m_ModifyOrder;

            if (chkDNC.Visible)
                this.chkDNC.Enabled = !m_ModifyOrder;

            this.txtPartiID.Enabled = !m_ModifyOrder;
            this.cmbTimeCond.Enabled = !m_ModifyOrder;
            this.chkIOC.Enabled = !m_ModifyOrder;
            this.cmbProduct.Enabled = !m_ModifyOrder;
            BatchOrderEnableDisable();
            if (BatchOrder.m_BatchOrd != null && BatchOrder.m_BatchOrd.SetGetBatchModify)
            {
                this.btnSave.Enabled = true;
                this.txtRemarks.Enabled = true;
            }
            if (m_ModifyOrder)
            {
                this.txtQty.Enabled = true;
                this.txtPrice.Enabled = false;
                this.cmbPriceCond.Enabled = true;
                this.btnSave.Enabled = false;
                this.txtRemarks.Enabled = false;
            }
            else
            {
                // For a new order, the price-condition handler runs again so that the price and
                // trigger boxes match the selected index.
                cmbPriceCond_SelectedIndexChanged(null, null);
            }
            if (a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                this.txtLot.Enabled = true;
            }
            else
            {
                this.txtLot.Text = "";
                this.txtLot.Enabled = false;
            }
        }

        /// <summary>
        /// Copies every field of an existing order into the controls, then works out the quantity,
        /// and the lot count for FO, from the order's status.
        /// </summary>
        private void SetOrdinfoData(bool m_buy, OrderInfo a_OrdInfo)
        {
            SetBuySell(m_buy);
            this.cmbProduct.SelectedValue = a_OrdInfo.SetGetProduct_type.ToString();
            this.cmbPriceCond.SelectedItem = a_OrdInfo.SetGetPrice_cond.ToString();
            // The trigger price is shown only when it is greater than zero.
            if (Convert.ToDouble(a_OrdInfo.SetGetTriggerPrice) > 0)
            {
                txtTriggerPrice.Text = a_OrdInfo.SetGetTriggerPrice.ToString();
            }
            this.txtClientId.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();
            if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
                txtPartiID.Text = ClientDetails.GetCustodian(txtClientId.Text.Trim(), m_exchange, ref cmbClientType);
            else
            {
                txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
                cmbClientType.Text = ClientDetails.GetClientType(txtClientId.Text.Trim(), m_exchange);
            }
            bool isAnyWhere = false;
            // The anywhere and IOC flags are compared as strings against the message API's Yes
            // values. DNC is checked when its value is 1.
            if (a_OrdInfo.SetGetAnywhereTrade.ToString().Equals(OMSMessagingAPI.Messages.FieldType.AnywhereOrderValue.Yes.ToString()))
            {
                isAnyWhere = true;
            }
            this.chkAnyWhere.Checked = isAnyWhere;

            isAnyWhere = false;
            if (a_OrdInfo.SetGetDNC == 1)
            {
                isAnyWhere = true;
            }
            this.chkDNC.Checked = isAnyWhere;

            if (a_OrdInfo.SetGetClient_type != null)
            {
                this.cmbClientType.Text = a_OrdInfo.SetGetClient_type.ToString();
            }
            if (a_OrdInfo.SetGetTime_cond != null)
            {
                this.cmbTimeCond.SelectedItem = a_OrdInfo.SetGetTime_cond.ToString();
            }
            bool isIOCorder = false;
            if (a_OrdInfo.SetGetbIOC.ToString().Equals(OMSMessagingAPI.Messages.FieldType.IocValues.Yes.ToString()))
            {
                isIOCorder = true;
            }
            this.chkIOC.Checked = isIOCorder;
            if (a_OrdInfo.SetGetRemarks != null)
            {
                this.txtRemarks.Text = a_OrdInfo.SetGetRemarks;
            }
            // A price-condition value of 1 disables the price box, the same as index 1 in
            // cmbPriceCond_SelectedIndexChanged.
            if (Convert.ToInt32(a_OrdInfo.SetGetPrice_cond) == 1)
            {
                this.txtPrice.Enabled = false;
            }
            this.cmbInstType.Text = a_OrdInfo.SetGetInstType;
            this.cmbSymbol.Text = a_OrdInfo.SetGetLookup_symbol;
            DateTime lastexpDate = (DateTime)a_OrdInfo.SetGetExpDate;
            // The expiry is written as day, abbreviated month and two-digit year, then
            // upper-cased, to match the text used in the date combo.
            string expDate = lastexpDate.ToString("ddMMMyy").ToUpper();
            this.cmbDate.Text = expDate;
            if (a_OrdInfo.SetGetStrikePrice != null)
                this.cmbStrike.Text = Convert.ToDouble(a_OrdInfo.SetGetStrikePrice).ToString(nPrecision);
            if (a_OrdInfo.SetGetCallPut != null && a_OrdInfo.SetGetStyle != null)
            {
                // The option type is made by joining call/put and style, each trimmed, and is set
                // only when both are present.
                this.cmbOptType.Text = a_OrdInfo.SetGetCallPut.Trim() + a_OrdInfo.SetGetStyle.Trim();
            }
            if (a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                // For NSEFO orders, the order quantity is in units and the lot count is derived
                // from it. For other FO exchanges, the order quantity is taken as lots and the
                // units are derived. A "PEXE" status uses only the unexecuted part: 10 ordered
                // with 4 executed gives 6.
                if (a_OrdInfo.SetGetExchange == "NSEFO")
                {
                    if (a_OrdInfo.SetGetstrOrdStatus.ToString().Equals("PEXE"))
                        txtQty.Text = ((double)a_OrdInfo.SetGetQty - (double)a_OrdInfo.SetGetExecQty).ToString();
                    else
                        txtQty.Text = a_OrdInfo.SetGetQty.ToString();
                    long qty = 0;
                    long.TryParse(txtQty.Text.ToString().Trim(), out qty);
                    if (actQty > 0)
                        txtLot.Text = (qty / actQty).ToString();
                }
                else
                {
                    if (a_OrdInfo.SetGetstrOrdStatus.ToString().Equals("PEXE"))
                        txtLot.Text = ((double)a_OrdInfo.SetGetQty - (double)a_OrdInfo.SetGetExecQty).ToString();
                    else
                        txtLot.Text = a_OrdInfo.SetGetQty.ToString();
                    long qty = 0;
                    long.TryParse(txtLot.Text.ToString().Trim(), out qty);
                    // For example, 3 lots with actQty 50 gives a quantity of 150. With actQty 0,
                    // the quantity becomes 0.
                    txtQty.Text = (qty * actQty).ToString();
                }
            }
            else
            {
                if (a_OrdInfo.SetGetstrOrdStatus.ToString().Equals("PEXE"))
                    this.txtQty.Text = ((double)a_OrdInfo.SetGetQty - (double)a_OrdInfo.SetGetExecQty).ToString();
                else
                    this.txtQty.Text = a_OrdInfo.SetGetQty.ToString();
                this.txtLot.Text = "";
                this.txtLot.Enabled = false;
            }
            // The order's price is applied last and overwrites any price set earlier.
            this.txtPrice.Text = a_OrdInfo.SetGetPrice.ToString();
        }

        /// <summary>
        /// Index 0 enables the price and clears the trigger. Index 1 disables and clears both.
        /// Index 2 enables both and keeps what is already typed in them.
        /// </summary>
        private void cmbPriceCond_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cmbPriceCond.SelectedIndex)
            {
                case 0:
                    this.txtPrice.Enabled = true;
                    this.txtTriggerPrice.Enabled = false;
                    txtTriggerPrice.Text = "";
                    break;

                case 1:
                    this.txtPrice.Enabled = false;
                    this.txtPrice.Text = "";
                    this.txtTriggerPrice.Enabled = false;
                    txtTriggerPrice.Text = "";
                    break;

                case 2:
                    this.txtPrice.Enabled = true;
                    this.txtTriggerPrice.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Any pending batch write-back is done before the quantity is cleared. Focus then goes
        /// back to the market watch grid, or to the Googly grid for that workspace, and the form is
        /// hidden rather than disposed, so it can be reused.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.CloseWithoutModify();
            txtQty.Text = "";
            MdiTrading v_MDI = ((MdiTrading)MdiParent);
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            else if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.GetName().Equals("Googly"))
            {
                if (MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm != null && MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("GooglyForm"))
                {
                    GooglyForm googlyFrm = (GooglyForm)MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm;
                    googlyFrm.fgcGoogly.Focus();
                }
            }
            this.Visible = false;
        }
        /// <summary>
        /// Runs only for batch orders. With booster enabled, the batch list is re-queried.
        /// Otherwise the order being modified is saved unchanged through the order factory and
        /// reloaded into the batch list. Clearing the batch flags and b_BatchOrder means a second
        /// close does nothing.
        /// </summary>
        private void CloseWithoutModify()
        {
            if (b_BatchOrder)
            {
                ClearAll();
                if (BatchOrder.m_BatchOrd != null)
                {
                    if (MdiTrading.m_bEnableBooster)
                    {
                        BatchOrder.m_BatchOrd.SendQuery();
                    }
                    else
                    {
                        m_OrdInfo = m_ModifyOrdInfo;
                        m_ordFactory.SaveOrder(m_OrdInfo);
                        BatchOrder.m_BatchOrd.SaveOrderLoad(m_OrdInfo);
                    }
                    BatchOrder.m_BatchOrd.SetGetFlag = false;
                    BatchOrder.m_BatchOrd.SetGetBatchModify = false;
                }
                b_BatchOrder = false;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            SubmitOrder();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearAll();
            cmbSymbol.SelectAll();
            cmbSymbol.Focus();
        }

        /// <summary>
        /// Prefills the client, symbol, quantity and price from the stored popup values, but only
        /// for the parts whose names appear in MdiTrading.PopupStyle. Null values are skipped.
        /// </summary>
        public void OrderDetails()
        {
            if (MdiTrading.PopupStyle.Contains("ClientCode"))
            {
                // The stored client code is used only when no custom info was supplied, and the
                // custodian and client type are then worked out in the same way as in FillOrder.
                if (pCustomInfo == null && ClientCode != null)
                {
                    txtClientId.Text = ClientCode;
                    if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
                        txtPartiID.Text = ClientDetails.GetCustodian(txtClientId.Text.Trim(), m_exchange, ref cmbClientType);
                    else
                    {
                        txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
                        cmbClientType.Text = ClientDetails.GetClientType(txtClientId.Text.Trim(), m_exchange);
                    }
                }
            }
            if (MdiTrading.PopupStyle.Contains("Symbol"))
            {
                if (SymbolCode != null)
                {
                    cmbSymbol.Text = SymbolCode;
                }
            }
            if (MdiTrading.PopupStyle.Contains("Quantity"))
            {
                // The lot and the quantity are filled separately, so one of them can be set while
                // the other is left unchanged.
                if (LotZize != null)
                {
                    txtLot.Text = LotZize;
                }
                if (Quantity != null)
                {
                    txtQty.Text = Quantity;
                }
            }
            if (MdiTrading.PopupStyle.Contains("Price"))
            {
                if (Price != null)
                {
                    txtPrice.Text = Price;
                }
            }
        }
    }
}
