namespace Trading
{
    /// <summary>
    /// The client mapped to a workspace, with the order type and product its order windows start with.
    /// </summary>
    public class CustomInfo
    {
        public string clientCode;
        public string orderType;
        public string product;

        public CustomInfo(string clientCode, string orderType, string product)
        {
            this.clientCode = clientCode;
            this.orderType = orderType;
            this.product = product;
        }
    }
}
