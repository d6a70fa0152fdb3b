/*
 * A flat, mutable snapshot of a client's account figures, carried inside
 * ProductTypeConversionStatusDTO through setUserAccountStatus. It has no header and no base type,
 * and every get/set pair reads or writes exactly one private field, so no total, net or limit is
 * computed here. A caller who wants a net figure works it out: with bankcashdeposit 5000 and
 * bankcashwithdraw 1200, the caller gets 3800 by subtracting. Unset doubles read 0.0, unset ints 0
 * and unset strings null.
 */
using System;

namespace OMSMessagingAPI.Messages.Order.Response
{
    /// <summary>
    /// A client's account after an order or conversion: ledgers per segment, bank deposits and withdrawals, span and
    /// additional margins per exchange, purchases, sales and P&amp;L.
    /// </summary>
    public class UserAccountStatus
    {
        /// <summary>
        /// boClientType, region and location are free strings; any text, including null or empty,
        /// is kept as given.
        /// </summary>
        private String boClientType;
        private String region;
        private String location;
        /// <summary>
        /// companyId is a bare int with no lookup or check.
        /// </summary>
        private int companyId;
        /// <summary>
        /// excludedRMSUser and excludeRmsMessagePopUp are ints, not bools, so every int value is
        /// stored as given and nothing here reduces them to 0 or 1. Both read 0 until set.
        /// </summary>
        private int excludedRMSUser;
        private int excludeRmsMessagePopUp;
        /// <summary>
        /// actualHoldingVal is a single double standing apart from the ledgers and margins; nothing
        /// adds it into them.
        /// </summary>
        private double actualHoldingVal;
        /// <summary>
        /// Every addmgn name except addmgnnsecd comes in a base form and an Intraday form, each its
        /// own double. Nothing adds the two together: addmgnnsefo 1000 plus addmgnnsefoIntraday 250
        /// makes 1250 only in the reader's code.
        /// </summary>
        private double addmgnDgcxIntraday;
        private double addmgnMcxIntraday;
        /// <summary>
        /// Field casing varies, as in addmgnMcxsx beside addmgnmcxsxfo, so getter names must be
        /// matched exactly rather than guessed from a pattern.
        /// </summary>
        private double addmgnMcxsx;
        private double addmgnMcxsxIntraday;
        private double addmgnNcdexIntraday;
        private double addmgnNmceIntraday;
        private double addmgnbsefo;
        private double addmgnbsefoIntraday;
        private double addmgndgcx;
        private double addmgnmcx;
        private double addmgnmcxsxfo;
        private double addmgnmcxsxfoIntraday;
        private double addmgnncdex;
        private double addmgnnmce;
        private double addmgnnsecd;
        private double addmgnnsefo;
        private double addmgnnsefoIntraday;
        /// <summary>
        /// adminDeposite is kept as its own double, separate from the bank deposit fields.
        /// </summary>
        private double adminDeposite;
        /// <summary>
        /// Bank movements are stored as separate deposit and withdraw doubles for the cash, com and
        /// fao names, six fields in all, and are never netted here.
        /// </summary>
        private double bankcashdeposit;
        private double bankcashwithdraw;
        private double bankcomdeposit;
        private double bankcomwithdraw;
        private double bankfaodeposit;
        private double bankfaowithdraw;
        /// <summary>
        /// Booked and released margins are separate doubles for btst and mtf. A difference such as
        /// 800 booked minus 300 released, giving 500, is not kept here.
        /// </summary>
        private double btstMarginBooked;
        private double btstMarginReleased;
        /// <summary>
        /// P&amp;L is split into six separate doubles (btst, cash, com, fao, margin, mtf) with no
        /// total field, and signs are stored as given.
        /// </summary>
        private double btstPandL;
        private double cashPandL;
        /// <summary>
        /// Purchases and sales are split into cash and margin pairs, four doubles in all, with no
        /// net or turnover field.
        /// </summary>
        private double cashPurchase;
        private double cashSales;
        /// <summary>
        /// The general ledger and the segment ledgers (cdLedger, commledger, faoledger) are
        /// independent fields; ledger is not their sum, and no code ties them together.
        /// </summary>
        private double cdLedger;
        private double comPandL;
        private double commledger;
        private double faoPandL;
        private double faoledger;
        /// <summary>
        /// initialBP is a stored figure only; nothing here recomputes it from the ledgers, deposits
        /// or margins.
        /// </summary>
        private double initialBP;
        private double ledger;
        private double marginPandL;
        private double marginPurchase;
        private double marginSales;
        private double mtfMarginBooked;
        private double mtfMarginReleased;
        private double mtfPandL;
        /// <summary>
        /// pendingJournal and pledge are single doubles kept apart from the ledgers.
        /// </summary>
        private double pendingJournal;
        private double pledge;
        /// <summary>
        /// premiumBooked and premiumReleased follow the same booked/released split as the btst and
        /// mtf margins, with no net field.
        /// </summary>
        private double premiumBooked;
        private double premiumReleased;
        /// <summary>
        /// The nine span fields match the nine base addmgn names and have no Intraday forms.
        /// Nothing adds span and additional margin together: spanMarginNsefo 2000 with addmgnnsefo
        /// 1000 gives 3000 only in the reader's code.
        /// </summary>
        private double spanMarginMcxsx;
        private double spanMarginNsecd;
        private double spanMarginNsefo;
        private double spanmarginbsefo;
        /// <summary>
        /// Span prefixes vary between spanMargin, spanmargin and spanmgn, so search for all three
        /// when looking up a field.
        /// </summary>
        private double spanmarginmcxsxfo;
        private double spanmgndgcx;
        private double spanmgnmcx;
        private double spanmgnncdex;
        private double spanmgnnmce;
        /// <summary>
        /// Every accessor below is a direct read or write of its matching field, with no
        /// validation, rounding or side effect, so setting a field twice keeps only the last value.
        /// </summary>
        public String getBoClientType() { return boClientType; }
        public void setBoClientType(String boClientType) { this.boClientType = boClientType; }
        public String getRegion() { return region; }
        public void setRegion(String region) { this.region = region; }
        public String getLocation() { return location; }
        public void setLocation(String location) { this.location = location; }
        public int getCompanyId() { return companyId; }
        public void setCompanyId(int companyId) { this.companyId = companyId; }
        /// <summary>
        /// These return the raw int, so a caller comparing with 1 and a caller testing for non-zero
        /// can disagree on a value such as 2.
        /// </summary>
        public int getExcludedRMSUser() { return excludedRMSUser; }
        public void setExcludedRMSUser(int excludedRMSUser) { this.excludedRMSUser = excludedRMSUser; }
        public int getExcludeRmsMessagePopUp() { return excludeRmsMessagePopUp; }
        public void setExcludeRmsMessagePopUp(int excludeRmsMessagePopUp) { this.excludeRmsMessagePopUp = excludeRmsMessagePopUp; }
        public double getActualHoldingVal() { return actualHoldingVal; }
        public void setActualHoldingVal(double actualHoldingVal) { this.actualHoldingVal = actualHoldingVal; }
        public double getAddmgnDgcxIntraday() { return addmgnDgcxIntraday; }
        public void setAddmgnDgcxIntraday(double addmgnDgcxIntraday) { this.addmgnDgcxIntraday = addmgnDgcxIntraday; }
        public double getAddmgnMcxIntraday() { return addmgnMcxIntraday; }
        public void setAddmgnMcxIntraday(double addmgnMcxIntraday) { this.addmgnMcxIntraday = addmgnMcxIntraday; }
        public double getAddmgnMcxsx() { return addmgnMcxsx; }
        public void setAddmgnMcxsx(double addmgnMcxsx) { this.addmgnMcxsx = addmgnMcxsx; }
        public double getAddmgnMcxsxIntraday() { return addmgnMcxsxIntraday; }
        public void setAddmgnMcxsxIntraday(double addmgnMcxsxIntraday) { this.addmgnMcxsxIntraday = addmgnMcxsxIntraday; }
        public double getAddmgnNcdexIntraday() { return addmgnNcdexIntraday; }
        public void setAddmgnNcdexIntraday(double addmgnNcdexIntraday) { this.addmgnNcdexIntraday = addmgnNcdexIntraday; }
        public double getAddmgnNmceIntraday() { return addmgnNmceIntraday; }
        public void setAddmgnNmceIntraday(double addmgnNmceIntraday) { this.addmgnNmceIntraday = addmgnNmceIntraday; }
        /// <summary>
        /// getAddmgnbsefo and getAddmgnbsefoIntraday are separate reads, and neither includes the
        /// other.
        /// </summary>
        public double getAddmgnbsefo() { return addmgnbsefo; }
        public void setAddmgnbsefo(double addmgnbsefo) { this.addmgnbsefo = addmgnbsefo; }
        public double getAddmgnbsefoIntraday() { return addmgnbsefoIntraday; }
        public void setAddmgnbsefoIntraday(double addmgnbsefoIntraday) { this.addmgnbsefoIntraday = addmgnbsefoIntraday; }
        public double getAddmgndgcx() { return addmgndgcx; }
        public void setAddmgndgcx(double addmgndgcx) { this.addmgndgcx = addmgndgcx; }
        public double getAddmgnmcx() { return addmgnmcx; }
        public void setAddmgnmcx(double addmgnmcx) { this.addmgnmcx = addmgnmcx; }
        public double getAddmgnmcxsxfo() { return addmgnmcxsxfo; }
        public void setAddmgnmcxsxfo(double addmgnmcxsxfo) { this.addmgnmcxsxfo = addmgnmcxsxfo; }
        public double getAddmgnmcxsxfoIntraday() { return addmgnmcxsxfoIntraday; }
        public void setAddmgnmcxsxfoIntraday(double addmgnmcxsxfoIntraday) { this.addmgnmcxsxfoIntraday = addmgnmcxsxfoIntraday; }
        public double getAddmgnncdex() { return addmgnncdex; }
        public void setAddmgnncdex(double addmgnncdex) { this.addmgnncdex = addmgnncdex; }
        public double getAddmgnnmce() { return addmgnnmce; }
        public void setAddmgnnmce(double addmgnnmce) { this.addmgnnmce = addmgnnmce; }
        public double getAddmgnnsecd() { return addmgnnsecd; }
        public void setAddmgnnsecd(double addmgnnsecd) { this.addmgnnsecd = addmgnnsecd; }
        public double getAddmgnnsefo() { return addmgnnsefo; }
        public void setAddmgnnsefo(double addmgnnsefo) { this.addmgnnsefo = addmgnnsefo; }
        public double getAddmgnnsefoIntraday() { return addmgnnsefoIntraday; }
        public void setAddmgnnsefoIntraday(double addmgnnsefoIntraday) { this.addmgnnsefoIntraday = addmgnnsefoIntraday; }
        /// <summary>
        /// The getter keeps the field's spelling, getAdminDeposite, and renaming this public method
        /// breaks every caller that uses it.
        /// </summary>
        public double getAdminDeposite() { return adminDeposite; }
        public void setAdminDeposite(double adminDeposite) { this.adminDeposite = adminDeposite; }
        /// <summary>
        /// The deposit and withdraw accessors are independent, so updating one leaves its partner
        /// unchanged.
        /// </summary>
        public double getBankcashdeposit() { return bankcashdeposit; }
        public void setBankcashdeposit(double bankcashdeposit) { this.bankcashdeposit = bankcashdeposit; }
        public double getBankcashwithdraw() { return bankcashwithdraw; }
        public void setBankcashwithdraw(double bankcashwithdraw) { this.bankcashwithdraw = bankcashwithdraw; }
        public double getBankcomdeposit() { return bankcomdeposit; }
        public void setBankcomdeposit(double bankcomdeposit) { this.bankcomdeposit = bankcomdeposit; }
        public double getBankcomwithdraw() { return bankcomwithdraw; }
        public void setBankcomwithdraw(double bankcomwithdraw) { this.bankcomwithdraw = bankcomwithdraw; }
        public double getBankfaodeposit() { return bankfaodeposit; }
        public void setBankfaodeposit(double bankfaodeposit) { this.bankfaodeposit = bankfaodeposit; }
        public double getBankfaowithdraw() { return bankfaowithdraw; }
        public void setBankfaowithdraw(double bankfaowithdraw) { this.bankfaowithdraw = bankfaowithdraw; }
        /// <summary>
        /// The booked and released getters return the stored amounts. Neither is clamped against
        /// the other, so released can exceed booked.
        /// </summary>
        public double getBtstMarginBooked() { return btstMarginBooked; }
        public void setBtstMarginBooked(double btstMarginBooked) { this.btstMarginBooked = btstMarginBooked; }
        public double getBtstMarginReleased() { return btstMarginReleased; }
        public void setBtstMarginReleased(double btstMarginReleased) { this.btstMarginReleased = btstMarginReleased; }
        public double getBtstPandL() { return btstPandL; }
        public void setBtstPandL(double btstPandL) { this.btstPandL = btstPandL; }
        public double getCashPandL() { return cashPandL; }
        public void setCashPandL(double cashPandL) { this.cashPandL = cashPandL; }
        public double getCashPurchase() { return cashPurchase; }
        public void setCashPurchase(double cashPurchase) { this.cashPurchase = cashPurchase; }
        public double getCashSales() { return cashSales; }
        public void setCashSales(double cashSales) { this.cashSales = cashSales; }
        public double getCdLedger() { return cdLedger; }
        public void setCdLedger(double cdLedger) { this.cdLedger = cdLedger; }
        public double getComPandL() { return comPandL; }
        public void setComPandL(double comPandL) { this.comPandL = comPandL; }
        public double getCommledger() { return commledger; }
        public void setCommledger(double commledger) { this.commledger = commledger; }
        public double getFaoPandL() { return faoPandL; }
        public void setFaoPandL(double faoPandL) { this.faoPandL = faoPandL; }
        public double getFaoledger() { return faoledger; }
        public void setFaoledger(double faoledger) { this.faoledger = faoledger; }
        public double getInitialBP() { return initialBP; }
        public void setInitialBP(double initialBP) { this.initialBP = initialBP; }
        /// <summary>
        /// getLedger returns only the ledger field, not a sum with cdLedger, commledger or
        /// faoledger.
        /// </summary>
        public double getLedger() { return ledger; }
        public void setLedger(double ledger) { this.ledger = ledger; }
        public double getMarginPandL() { return marginPandL; }
        public void setMarginPandL(double marginPandL) { this.marginPandL = marginPandL; }
        public double getMarginPurchase() { return marginPurchase; }
        public void setMarginPurchase(double marginPurchase) { this.marginPurchase = marginPurchase; }
        public double getMarginSales() { return marginSales; }
        public void setMarginSales(double marginSales) { this.marginSales = marginSales; }
        public double getMtfMarginBooked() { return mtfMarginBooked; }
        public void setMtfMarginBooked(double mtfMarginBooked) { this.mtfMarginBooked = mtfMarginBooked; }
        public double getMtfMarginReleased() { return mtfMarginReleased; }
        public void setMtfMarginReleased(double mtfMarginReleased) { this.mtfMarginReleased = mtfMarginReleased; }
        public double getMtfPandL() { return mtfPandL; }
        public void setMtfPandL(double mtfPandL) { this.mtfPandL = mtfPandL; }
        public double getPendingJournal() { return pendingJournal; }
        public void setPendingJournal(double pendingJournal) { this.pendingJournal = pendingJournal; }
        public double getPledge() { return pledge; }
        public void setPledge(double pledge) { this.pledge = pledge; }
        public double getPremiumBooked() { return premiumBooked; }
        public void setPremiumBooked(double premiumBooked) { this.premiumBooked = premiumBooked; }
        public double getPremiumReleased() { return premiumReleased; }
        public void setPremiumReleased(double premiumReleased) { this.premiumReleased = premiumReleased; }
        /// <summary>
        /// The span getters return single figures as stored; there is no getter for a total across
        /// the nine.
        /// </summary>
        public double getSpanMarginMcxsx() { return spanMarginMcxsx; }
        public void setSpanMarginMcxsx(double spanMarginMcxsx) { this.spanMarginMcxsx = spanMarginMcxsx; }
        public double getSpanMarginNsecd() { return spanMarginNsecd; }
        public void setSpanMarginNsecd(double spanMarginNsecd) { this.spanMarginNsecd = spanMarginNsecd; }
        public double getSpanMarginNsefo() { return spanMarginNsefo; }
        public void setSpanMarginNsefo(double spanMarginNsefo) { this.spanMarginNsefo = spanMarginNsefo; }
        public double getSpanmarginbsefo() { return spanmarginbsefo; }
        public void setSpanmarginbsefo(double spanmarginbsefo) { this.spanmarginbsefo = spanmarginbsefo; }
        public double getSpanmarginmcxsxfo() { return spanmarginmcxsxfo; }
        public void setSpanmarginmcxsxfo(double spanmarginmcxsxfo) { this.spanmarginmcxsxfo = spanmarginmcxsxfo; }
        public double getSpanmgndgcx() { return spanmgndgcx; }
        public void setSpanmgndgcx(double spanmgndgcx) { this.spanmgndgcx = spanmgndgcx; }
        public double getSpanmgnmcx() { return spanmgnmcx; }
        public void setSpanmgnmcx(double spanmgnmcx) { this.spanmgnmcx = spanmgnmcx; }
        public double getSpanmgnncdex() { return spanmgnncdex; }
        public void setSpanmgnncdex(double spanmgnncdex) { this.spanmgnncdex = spanmgnncdex; }
        /// <summary>
        /// This is the last accessor. No Equals, copy or ToString members follow, so two instances
        /// compare by reference.
        /// </summary>
        public double getSpanmgnnmce() { return spanmgnnmce; }
        public void setSpanmgnnmce(double spanmgnnmce) { this.spanmgnnmce = spanmgnnmce; }
    }
}
