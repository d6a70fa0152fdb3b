namespace Trading
{
    /// <summary>
    /// A page shown in its own window over the main window: "What's new" (the start page, the
    /// local config\web\index.html) or a configured page such as "FlipSpecial" (URL_Dict).
    /// </summary>
    public class StartupScreen : CustomerCareWsp
    {
        public StartupScreen(MdiTrading frmMdi)
            : base("What's New", true)
        {
            SetUrl("");
            this.Size = new System.Drawing.Size(640, 480);
        }

        public StartupScreen(string strUrlKey, MdiTrading frmMdi, bool bStartPage)
            : base(strUrlKey, bStartPage)
        {
            SetUrl(frmMdi.URL_Dict.ContainsKey(strUrlKey) ? frmMdi.URL_Dict[strUrlKey] : "");
            this.Size = new System.Drawing.Size(640, 480);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            NavigateToPage();
        }
    }
}
