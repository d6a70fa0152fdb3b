using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Trading.Tests.Orders;
using Xunit;

namespace Trading.Tests.Messaging
{
    /// <summary>Order > RMS > RMS Log (frmAutoSquareofflog) on the broker of the connection's TransactionIP, as the shipped settings have it.</summary>
    [Collection("OMS transporter")]
    public class RmsLogTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public RmsLogTests(ProgramSession session) { this.session = session; }

        private static frmAutoSquareofflog Open(MdiTrading mdi)
        {
            // Its log (RMSLogger) is written to log\ beside the program, which the program's start makes.
            Forms.TheProgram.StartupBesideTests();
            Connection conn = MdiTrading.m_ConnSettingsReader;
            ServerType settings = conn.m_ServerSettings[conn.ActiveConnType], rv = settings;
            settings.m_transip = "tcp://127.0.0.1:" + MessageTransporterTests.Broker.Value;
            conn.m_ServerSettings[conn.ActiveConnType] = settings;
            try { return new frmAutoSquareofflog(mdi); }
            finally { conn.m_ServerSettings[conn.ActiveConnType] = rv; }
        }

        // The emergency button's request is answered (the button then offers the opposite); a square-off order (a market
        // order flagged SQUAREOFF, as the position window sends it) shows as the RMS calculation starting and completing,
        // then as the log's newest line, in blue once executed.
        [Fact]
        public void EmergencyStopIsAnsweredAndASquareOffIsListed()
        {
            using (frmAutoSquareofflog log = Open(session.Mdi))
            {
                Assert.True(log.IsActiveMQConnection);
                Button emergency = (Button)log.Controls.Find("btnemergencystartstop", true).Single();
                Forms.TheProgram.Call(log, "btnemergencystartstop_Click", emergency, System.EventArgs.Empty);
                Assert.Equal("Emergency Start", emergency.Text);

                ExchangeOrderForm form = session.Mdi.OrderfrmNSE;
                form.FillOrder(false, "CASH", ProgramSession.Row("NSE", "2885"), null, "5", "");
                ((ComboBox)form.Controls.Find("cmbPriceCond", true).Single()).SelectedValue = "MKT";
                ((TextBox)form.Controls.Find("txtTranPwd", true).Single()).Text = "demo123";
                OrderInfo info = new OrderInfo();
                Assert.True(form.ValidateOrder(info));
                info.SetGetMisc3 = "SQUAREOFF";
                Assert.Equal(0, new OMSWrapper().SendNewOrder(info));

                for (int i = 0; i < 100 && (log.RMSAarryStuctmsg[1].Msg ?? "").IndexOf("Square-off") < 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                MsgStruct line = log.RMSAarryStuctmsg[1];
                Assert.Equal(" [NSE|TRADER1] ", line.MsgTitle);
                Assert.StartsWith("Square-off NSE SELL 5 RELIANCE EQ", line.Msg);
                Assert.Equal(Color.Blue, line.MsgColor);
                Assert.Equal(new[] { "RMS Calculation Completed", "RMS Calculation Started" }, new[] { log.RMSAarryStuctmsg[2].Msg, log.RMSAarryStuctmsg[3].Msg });
            }
        }
    }
}
