namespace Trading.WebRefSummary {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void getClientIpAddressCompletedEventHandler(object sender, getClientIpAddressCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void getCorpConsolidateCompletedEventHandler(object sender, getCorpConsolidateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void getDynamicWatchCompletedEventHandler(object sender, getDynamicWatchCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void getWorldMarketCompletedEventHandler(object sender, getWorldMarketCompletedEventArgs e);
}
