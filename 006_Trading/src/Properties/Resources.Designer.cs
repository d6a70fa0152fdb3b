namespace Trading.Properties {
    using System.Drawing;
    using System.IO;
    using System.Resources;

    /// <summary>The strongly typed resources of Trading.Properties (the manifest resource "Trading.Properties.Resources").</summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Trading.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap Add_ticker {
            get { return (Bitmap)ResourceManager.GetObject("Add_ticker"); }
        }

        internal static Bitmap Alert {
            get { return (Bitmap)ResourceManager.GetObject("Alert"); }
        }

        internal static Bitmap Circle_Green {
            get { return (Bitmap)ResourceManager.GetObject("Circle_Green"); }
        }

        internal static Bitmap Circle_Red {
            get { return (Bitmap)ResourceManager.GetObject("Circle_Red"); }
        }

        internal static Bitmap Circle_Yellow {
            get { return (Bitmap)ResourceManager.GetObject("Circle_Yellow"); }
        }

        internal static Bitmap Collapse_large {
            get { return (Bitmap)ResourceManager.GetObject("Collapse_large"); }
        }

        internal static Bitmap Down_ClassicRed {
            get { return (Bitmap)ResourceManager.GetObject("Down_ClassicRed"); }
        }

        internal static Bitmap Down_red {
            get { return (Bitmap)ResourceManager.GetObject("Down_red"); }
        }

        internal static Bitmap Expand_large {
            get { return (Bitmap)ResourceManager.GetObject("Expand_large"); }
        }

        internal static Bitmap Integrated_Net_position {
            get { return (Bitmap)ResourceManager.GetObject("Integrated_Net_position"); }
        }

        internal static Bitmap Intraday_Position {
            get { return (Bitmap)ResourceManager.GetObject("Intraday_Position"); }
        }

        internal static Bitmap LicenceExceed {
            get { return (Bitmap)ResourceManager.GetObject("LicenceExceed"); }
        }

        internal static Bitmap N {
            get { return (Bitmap)ResourceManager.GetObject("N"); }
        }

        internal static Bitmap NDelivery {
            get { return (Bitmap)ResourceManager.GetObject("NDelivery"); }
        }

        internal static Bitmap NDelivery_comments {
            get { return (Bitmap)ResourceManager.GetObject("NDelivery_comments"); }
        }

        internal static Bitmap Next {
            get { return (Bitmap)ResourceManager.GetObject("Next"); }
        }

        internal static Bitmap Order_Status {
            get { return (Bitmap)ResourceManager.GetObject("Order_Status"); }
        }

        internal static Bitmap Pearl_portfolio_ {
            get { return (Bitmap)ResourceManager.GetObject("Pearl_portfolio_"); }
        }

        internal static Bitmap Prev {
            get { return (Bitmap)ResourceManager.GetObject("Prev"); }
        }

        internal static Bitmap Showalert {
            get { return (Bitmap)ResourceManager.GetObject("Showalert"); }
        }

        internal static Bitmap Symbols_Info_icon {
            get { return (Bitmap)ResourceManager.GetObject("Symbols_Info_icon"); }
        }

        internal static Bitmap Trade_Summary {
            get { return (Bitmap)ResourceManager.GetObject("Trade_Summary"); }
        }

        internal static Bitmap Up_ClassicBlue {
            get { return (Bitmap)ResourceManager.GetObject("Up_ClassicBlue"); }
        }

        internal static Bitmap Up_blue {
            get { return (Bitmap)ResourceManager.GetObject("Up_blue"); }
        }

        internal static Bitmap _14_X_15_new_man {
            get { return (Bitmap)ResourceManager.GetObject("_14_X_15_new_man"); }
        }

        internal static Bitmap _6_px_X_11_px__new_left {
            get { return (Bitmap)ResourceManager.GetObject("_6_px_X_11_px__new_left"); }
        }

        internal static Bitmap _new {
            get { return (Bitmap)ResourceManager.GetObject("_new"); }
        }

        internal static Bitmap add_instruments {
            get { return (Bitmap)ResourceManager.GetObject("add_instruments"); }
        }

        internal static Bitmap add_symbol {
            get { return (Bitmap)ResourceManager.GetObject("add_symbol"); }
        }

        internal static Bitmap afteralert {
            get { return (Bitmap)ResourceManager.GetObject("afteralert"); }
        }

        internal static Bitmap alert_rd_buy {
            get { return (Bitmap)ResourceManager.GetObject("alert_rd_buy"); }
        }

        internal static Bitmap alert_rd_hold {
            get { return (Bitmap)ResourceManager.GetObject("alert_rd_hold"); }
        }

        internal static Bitmap alert_rd_sell {
            get { return (Bitmap)ResourceManager.GetObject("alert_rd_sell"); }
        }

        internal static Bitmap alertshow_rdbuy {
            get { return (Bitmap)ResourceManager.GetObject("alertshow_rdbuy"); }
        }

        internal static Bitmap alertshow_rdhold {
            get { return (Bitmap)ResourceManager.GetObject("alertshow_rdhold"); }
        }

        internal static Bitmap alertshow_rdsell {
            get { return (Bitmap)ResourceManager.GetObject("alertshow_rdsell"); }
        }

        internal static Bitmap arrow {
            get { return (Bitmap)ResourceManager.GetObject("arrow"); }
        }

        internal static Bitmap arrow1 {
            get { return (Bitmap)ResourceManager.GetObject("arrow1"); }
        }

        internal static Bitmap bg_2 {
            get { return (Bitmap)ResourceManager.GetObject("bg_2"); }
        }

        internal static Bitmap bottom_bg {
            get { return (Bitmap)ResourceManager.GetObject("bottom_bg"); }
        }

        internal static Bitmap button1 {
            get { return (Bitmap)ResourceManager.GetObject("button1"); }
        }

        internal static Bitmap chart_ {
            get { return (Bitmap)ResourceManager.GetObject("chart_"); }
        }

        internal static Bitmap comment1 {
            get { return (Bitmap)ResourceManager.GetObject("comment1"); }
        }

        internal static Bitmap custom_wspcreate {
            get { return (Bitmap)ResourceManager.GetObject("custom_wspcreate"); }
        }

        internal static Bitmap del_1 {
            get { return (Bitmap)ResourceManager.GetObject("del_1"); }
        }

        internal static Bitmap delete {
            get { return (Bitmap)ResourceManager.GetObject("delete"); }
        }

        internal static Bitmap delete1 {
            get { return (Bitmap)ResourceManager.GetObject("delete1"); }
        }

        internal static Bitmap dmrmrules {
            get { return (Bitmap)ResourceManager.GetObject("dmrmrules"); }
        }

        internal static Bitmap docking {
            get { return (Bitmap)ResourceManager.GetObject("docking"); }
        }

        internal static Bitmap downarrow1 {
            get { return (Bitmap)ResourceManager.GetObject("downarrow1"); }
        }

        internal static Bitmap expand {
            get { return (Bitmap)ResourceManager.GetObject("expand"); }
        }

        internal static Bitmap field_chooser {
            get { return (Bitmap)ResourceManager.GetObject("field_chooser"); }
        }

        internal static Bitmap font_settings {
            get { return (Bitmap)ResourceManager.GetObject("font_settings"); }
        }

        internal static Bitmap googly {
            get { return (Bitmap)ResourceManager.GetObject("googly"); }
        }

        internal static Bitmap googly_1 {
            get { return (Bitmap)ResourceManager.GetObject("googly_1"); }
        }

        internal static Bitmap googly_bg1 {
            get { return (Bitmap)ResourceManager.GetObject("googly_bg1"); }
        }

        internal static Bitmap images {
            get { return (Bitmap)ResourceManager.GetObject("images"); }
        }

        internal static Bitmap intrada {
            get { return (Bitmap)ResourceManager.GetObject("intrada"); }
        }

        internal static Bitmap intrada1 {
            get { return (Bitmap)ResourceManager.GetObject("intrada1"); }
        }

        internal static Bitmap loading {
            get { return (Bitmap)ResourceManager.GetObject("loading"); }
        }

        internal static Bitmap logout {
            get { return (Bitmap)ResourceManager.GetObject("logout"); }
        }

        internal static Bitmap long_term {
            get { return (Bitmap)ResourceManager.GetObject("long_term"); }
        }

        internal static Bitmap market_watch {
            get { return (Bitmap)ResourceManager.GetObject("market_watch"); }
        }

        internal static Bitmap marketwatch {
            get { return (Bitmap)ResourceManager.GetObject("marketwatch"); }
        }

        internal static Bitmap mbo {
            get { return (Bitmap)ResourceManager.GetObject("mbo"); }
        }

        internal static Bitmap mbp {
            get { return (Bitmap)ResourceManager.GetObject("mbp"); }
        }

        internal static Bitmap message_log {
            get { return (Bitmap)ResourceManager.GetObject("message_log"); }
        }

        internal static Bitmap negative {
            get { return (Bitmap)ResourceManager.GetObject("negative"); }
        }

        internal static Bitmap new_bg_201x114px {
            get { return (Bitmap)ResourceManager.GetObject("new_bg_201x114px"); }
        }

        internal static Bitmap new_bird {
            get { return (Bitmap)ResourceManager.GetObject("new_bird"); }
        }

        internal static Bitmap new_building {
            get { return (Bitmap)ResourceManager.GetObject("new_building"); }
        }

        internal static Bitmap new_close_colour {
            get { return (Bitmap)ResourceManager.GetObject("new_close_colour"); }
        }

        internal static Bitmap new_left_faded {
            get { return (Bitmap)ResourceManager.GetObject("new_left_faded"); }
        }

        internal static Bitmap new_right {
            get { return (Bitmap)ResourceManager.GetObject("new_right"); }
        }

        internal static Bitmap new_right_faded {
            get { return (Bitmap)ResourceManager.GetObject("new_right_faded"); }
        }

        internal static Bitmap normalarrow {
            get { return (Bitmap)ResourceManager.GetObject("normalarrow"); }
        }

        internal static Bitmap nseSell {
            get { return (Bitmap)ResourceManager.GetObject("nseSell"); }
        }

        internal static Bitmap nse_buy {
            get { return (Bitmap)ResourceManager.GetObject("nse_buy"); }
        }

        internal static Bitmap portfolio {
            get { return (Bitmap)ResourceManager.GetObject("portfolio"); }
        }

        internal static Bitmap positive {
            get { return (Bitmap)ResourceManager.GetObject("positive"); }
        }

        internal static Bitmap rd_buy {
            get { return (Bitmap)ResourceManager.GetObject("rd_buy"); }
        }

        internal static Bitmap rd_hold {
            get { return (Bitmap)ResourceManager.GetObject("rd_hold"); }
        }

        internal static Bitmap rd_sell {
            get { return (Bitmap)ResourceManager.GetObject("rd_sell"); }
        }

        internal static Bitmap reduce {
            get { return (Bitmap)ResourceManager.GetObject("reduce"); }
        }

        internal static Bitmap s {
            get { return (Bitmap)ResourceManager.GetObject("s"); }
        }

        internal static Bitmap s_1 {
            get { return (Bitmap)ResourceManager.GetObject("s_1"); }
        }

        internal static Bitmap s_2 {
            get { return (Bitmap)ResourceManager.GetObject("s_2"); }
        }

        internal static Bitmap save {
            get { return (Bitmap)ResourceManager.GetObject("save"); }
        }

        internal static Bitmap save_as {
            get { return (Bitmap)ResourceManager.GetObject("save_as"); }
        }

        internal static Bitmap security_high {
            get { return (Bitmap)ResourceManager.GetObject("security_high"); }
        }

        internal static Bitmap sell_cash {
            get { return (Bitmap)ResourceManager.GetObject("sell_cash"); }
        }

        internal static Bitmap settings {
            get { return (Bitmap)ResourceManager.GetObject("settings"); }
        }

        internal static Bitmap sound {
            get { return (Bitmap)ResourceManager.GetObject("sound"); }
        }

        internal static Bitmap sound_comment {
            get { return (Bitmap)ResourceManager.GetObject("sound_comment"); }
        }

        internal static Bitmap sound_nd {
            get { return (Bitmap)ResourceManager.GetObject("sound_nd"); }
        }

        internal static Bitmap sound_nd__comment {
            get { return (Bitmap)ResourceManager.GetObject("sound_nd__comment"); }
        }

        internal static Bitmap splitter {
            get { return (Bitmap)ResourceManager.GetObject("splitter"); }
        }

        internal static Bitmap swing_portfolio_ {
            get { return (Bitmap)ResourceManager.GetObject("swing_portfolio_"); }
        }

        internal static Bitmap theme1 {
            get { return (Bitmap)ResourceManager.GetObject("theme1"); }
        }

        internal static Bitmap thumb_up {
            get { return (Bitmap)ResourceManager.GetObject("thumb_up"); }
        }

        internal static Bitmap time_all {
            get { return (Bitmap)ResourceManager.GetObject("time_all"); }
        }

        internal static Bitmap time_sales {
            get { return (Bitmap)ResourceManager.GetObject("time_sales"); }
        }

        internal static Bitmap top_gainers {
            get { return (Bitmap)ResourceManager.GetObject("top_gainers"); }
        }

        internal static Bitmap top_losers {
            get { return (Bitmap)ResourceManager.GetObject("top_losers"); }
        }

        internal static Bitmap uparrow {
            get { return (Bitmap)ResourceManager.GetObject("uparrow"); }
        }

        internal static Bitmap view {
            get { return (Bitmap)ResourceManager.GetObject("view"); }
        }
    }
}
