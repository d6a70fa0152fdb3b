using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Util;
using Trading;
using Xunit;

namespace Trading.Tests.Orders
{
    /// <summary>
    /// The venues' session times the program reads from the order server at start, and the SmartPlus and spread orders,
    /// against the order server stand-in whose market's last price is 100 for every contract.
    /// </summary>
    [Collection("OMS transporter")]
    public class SessionOrderTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public SessionOrderTests(ProgramSession session) { this.session = session; }

        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        // As LoadAll asks for them; other tests' NSE orders find no session times again afterwards.
        private void WithSessionTimes(Action test)
        {
            typeof(MdiTrading).GetMethod("GetExchangeTimings", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(session.Mdi, null);
            try { test(); }
            finally { MdiTrading.m_TimeStructDics.Clear(); }
        }

        [Fact]
        public void SessionTimesOfEachVenueComeFromTheOrderServer() => WithSessionTimes(() =>
        {
            OmsTimeStruct nse = MdiTrading.m_TimeStructDics["1"], nsefo = MdiTrading.m_TimeStructDics["3"];

            Assert.Equal(new[] { DateTime.Today.AddHours(9.25), DateTime.Today.AddHours(15.5) }, new[] { nse.OnlineStartTime, nse.OnlineEndTime });
            Assert.True(nse.AllowOffline);
            Assert.False(nsefo.AllowOffline);
            Assert.True(session.Mdi.ValidateOfflineSmartPlusOrder("NSEFO"));
        });

        // A COVER order's main leg executes at the market; its loss leg then waits at 50 below the average price.
        [Fact]
        public void CoverOrderSendsItsMainAndLossLegs() => WithSessionTimes(() =>
        {
            session.Mdi.InitializeSmartPlusForm("COVER", "NSEFO");
            OrderSmartPlus form = session.Mdi.m_Smartmain;
            form.FillOrder(true, "COVER", ProgramSession.Row("NSEFO", "35001"), null, "", null);
            Find<TextBox>(form, "txtPrice").Text = "110";
            Find<TextBox>(form, "txtMinLossval").Text = "50";
            typeof(OrderSmartPlus).GetMethod("txtMinLossval_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            int before = session.Store.Orders.Count;

            form.SubmitOrder();

            List<OmsServer.Order> legs = session.Store.Orders.Skip(before).ToList();
            Assert.Equal(new[] { "0:1:4", "2:2:3" }, legs.Select(o => o.I("LegNo") + ":" + o.I("BuySell") + ":" + o.Status));
            Assert.All(legs, o => Assert.Equal(22, o.I("ProductType")));
            Assert.Equal(50, legs[1].D("TriggerPrice"));
        });

        // The spread contract's legs (its Remarks) are bought and sold together once the spread is at the price or below.
        [Fact]
        public void SpreadOrderSendsTheLegsOfTheSpreadContract()
        {
            session.Mdi.setSpreadOrderWindow(true, ProgramSession.Row("NSEFO", "35101"));
            SpreadOrderNCDEX form = session.Mdi.OrderfrmNCDEXSpread;
            Find<TextBox>(form, "txtPriceLeg1").Text = "10";
            int before = session.Store.Orders.Count;

            form.SubmitOrder();

            Assert.Equal(new[] { "35008:1:4", "35009:2:4" },
                session.Store.Orders.Skip(before).Select(o => o.S("VenueScripCode") + ":" + o.I("BuySell") + ":" + o.Status));
        }

        // The spread window refuses an empty client code in a sentence (a dealer's window, whose client box is open).
        [Fact]
        public void SpreadOrderWithoutAClientIsRefusedInASentence()
        {
            session.Mdi.setSpreadOrderWindow(true, ProgramSession.Row("NSEFO", "35101"));
            SpreadOrderNCDEX form = session.Mdi.OrderfrmNCDEXSpread;
            TextBox client = Find<TextBox>(form, "txtClientIdLeg1");
            client.Enabled = true;
            client.Text = "";
            Find<TextBox>(form, "txtPriceLeg1").Text = "10";
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { shown.Add(Forms.TheProgram.Field<string>(m, "msgbox_text")); m.Close(); } };
            closer.Start();
            try { form.SubmitOrder(); }
            finally { closer.Dispose(); client.Enabled = false; }

            Assert.Equal(new[] { "Please enter a client code." }, shown);
        }

        // The open Order Status takes a spread leg's row from its pushed status (UpdateMessageArea, which reads a
        // spread's price from its SpreadPrice), so the row shows the price before the book is reloaded.
        [Fact]
        public void SpreadRowOfTheOpenOrderStatusShowsItsPrice()
        {
            session.Mdi.setSpreadOrderWindow(true, ProgramSession.Row("NSEFO", "35101"));
            Find<TextBox>(session.Mdi.OrderfrmNCDEXSpread, "txtPriceLeg1").Text = "10";
            int before = session.Store.Orders.Count;
            session.Mdi.OrderfrmNCDEXSpread.SubmitOrder();
            long transID = session.Store.Orders[before].TransID;
            OrderStatusDTO pushed = session.Store.Pushed["TRADER1"].Select(b => (OrderStatusDTO)MessageTransformerHelper.decode(b)).First(s => s.getTransID() == transID);

            new UpdateMessageArea().UpdateMessageToMessageArea(pushed, session.Mdi);

            Assert.Equal(10.0, (double)MdiTrading.frmOrderStatus.GetOrderBookInfo()[transID + "1"].SetGetPrice);
        }

        // Order > Multileg Order opens the MCXSXFO window with the product SPREAD; on the spread contract its legs go
        // out together as a spread of that product (1001) under the contract's symbol, bought and sold together at the spread price.
        [Fact]
        public void MultilegOrderSendsTheLegsOfTheMcxsxfoSpreadContract()
        {
            OmsServer.User user = session.Store.Users["TRADER1"];
            string venues = user.Venues;
            user.Venues += "|MCXSXFO";
            try
            {
                ExchangeOrderForm form = new OrderMCXSXFO(session.Mdi);
                form.FillOrder(true, "SPREAD", ProgramSession.Row("MCXSXFO", "13101"), null, "50", "80");
                Find<TextBox>(form, "txtTranPwd").Text = "demo123";
                int before = session.Store.Orders.Count;

                form.SubmitOrder();

                Assert.Equal(new[] { "SX40-SPD:13001:1:1001:21:4", "SX40-SPD:13005:2:1001:21:4" }, session.Store.Orders.Skip(before).Select(o =>
                    o.S("SecurityCode") + ":" + o.S("VenueScripCode") + ":" + o.I("BuySell") + ":" + o.I("ProductType") + ":" + o.I("OrderSubType") + ":" + o.Status));
            }
            finally
            {
                user.Venues = venues;
            }
        }

        // A one-touch order pushed to the dealer (OTO_NEW_ORDER) reaches the IOB window the order windows
        // made (registered with the order listener), which lists it.
        [Fact]
        public void PushedOneTouchOrderIsListedInTheIob()
        {
            OrderStatusDTO pushed = new OrderStatusDTO();
            pushed.setOrderType(21);
            pushed.setTransID(1001);
            pushed.setMsgSerialNo(1);
            pushed.setSecurityCode("RELIANCE");
            pushed.setOrderingUserCode("CLIENT2");

            session.Mdi.m_OmsListener.OnMessageReceived(pushed);

            Assert.Equal("RELIANCE", Find<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(session.Mdi.OrderfrmOneTouch, "fgcOneTchDealer").GetData(1, "symbol"));
            session.Mdi.OnOneTouchOrd_Click(null, EventArgs.Empty);
        }

        // An IOB's link to the program whose notice of an order from CLIENT9 cannot be shown.
        private class NoticeFailsForClient9 : OneTouch.OTReceiver
        {
            public override void CloseOTOrder() { }
            public override void ShowOTOrderMessage(string MsgTitle, string Msg, System.Drawing.Color MsgColor)
            {
                if (Msg.EndsWith("CLIENT9")) throw new InvalidOperationException("The notice cannot be shown.");
            }
            public override OMSMessagingAPI.Messages.OMSDTO[] getOMSOneTouchMessage(long FromSlNo, long ToSlNo) => new OMSMessagingAPI.Messages.OMSDTO[0];
        }

        private static void Push(OneTouch.OneTouchOrder iob, long transID, long serialNo, string client, int legNo = 0, double price = 0)
        {
            OrderStatusDTO pushed = new OrderStatusDTO();
            pushed.setOrderType(21);
            pushed.setTransID(transID);
            pushed.setLegNo(legNo);
            pushed.setPrice(price);
            pushed.setMsgSerialNo(serialNo);
            pushed.setSecurityCode("RELIANCE");
            pushed.setEnteringUserCode(client);
            pushed.setOrderingUserCode(client);
            iob.UpdateOneTchOrd(pushed);
        }

        // One-touch orders pushed while the IOB's Refresh is out are queued for its worker; one whose update fails (its
        // error shown once) does not hold back the next, which is listed.
        [Fact]
        public void QueuedOneTouchOrderAfterAFailedOneIsListed()
        {
            OneTouch.OneTouchOrder iob = new OneTouch.OneTouchOrder(2, "OTDEALER1", "", false, "300", new NoticeFailsForClient9());
            typeof(OneTouch.OneTouchOrder).GetField("b_IsShowPopup", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(iob, true);
            typeof(OneTouch.OneTouchOrder).GetField("b_IsQueryActive", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(iob, true);
            List<string> shown = new List<string>();
            Action closeBoxes = () =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    lock (shown) shown.Add(Forms.TheProgram.Field<string>(m, "msgbox_text"));
                    m.BeginInvoke(new MethodInvoker(m.Close));
                }
            };
            try
            {
                Push(iob, 1001, 1, "CLIENT9");
                Push(iob, 1002, 2, "CLIENT2");
                for (int i = 0; i < 100 && !iob.m_arOrdOneTchDeler.ContainsKey("10020"); i++)
                {
                    closeBoxes();
                    System.Threading.Thread.Sleep(50);
                }

                Assert.True(iob.m_arOrdOneTchDeler.ContainsKey("10020"));
                Assert.Equal(new[] { "One touch order window updation exception" }, shown.Distinct());
            }
            finally
            {
                Forms.TheProgram.Field<System.Threading.Thread>(iob, "OnetouchOrderThread").Abort();
                closeBoxes();
            }
        }

        // The IOB's worker for orders queued while its Refresh is out is a background thread, so it does not keep the
        // program running once the program is closed.
        [Fact]
        public void OneTouchQueueWorkerDoesNotKeepTheProgramRunning()
        {
            OneTouch.OneTouchOrder iob = new OneTouch.OneTouchOrder(2, "OTDEALER1", "", false, "300", new NoticeFailsForClient9());
            typeof(OneTouch.OneTouchOrder).GetField("b_IsQueryActive", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(iob, true);

            Push(iob, 1001, 1, "CLIENT2");

            System.Threading.Thread worker = Forms.TheProgram.Field<System.Threading.Thread>(iob, "OnetouchOrderThread");
            try { Assert.True(worker.IsBackground); }
            finally { worker.Abort(); }
        }

        // An update of a two-leg one-touch order's second leg rewrites that leg's row of the IOB, not the first leg's.
        [Fact]
        public void OneTouchSecondLegUpdateRewritesItsOwnRow()
        {
            OneTouch.OneTouchOrder iob = new OneTouch.OneTouchOrder(2, "OTDEALER1", "", false, "300", new NoticeFailsForClient9());
            Push(iob, 2001, 1, "CLIENT2", 1, 100);
            Push(iob, 2001, 2, "CLIENT2", 2, 200);

            Push(iob, 2001, 3, "CLIENT2", 2, 250);

            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid = Find<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(iob, "fgcOneTchDealer");
            Assert.Equal(new[] { "1:100", "2:250" }, new[] { 1, 2 }.Select(r => grid.GetData(r, "legNo") + ":" + grid.GetData(r, "price")));
        }
    }
}
