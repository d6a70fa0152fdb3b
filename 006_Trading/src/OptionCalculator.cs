/*
 * Pressing Calculate parses the six input boxes, turns days into years and percentages into
 * fractions, and passes them to BlackScholes, which uses CumNormal for every probability. The six
 * rows of its 6×2 result go into the grid rows the constructor labels, call values in one column
 * and put values in the other.
 */
using System;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Option calculator: the Black-Scholes price and greeks of a European call and put from the
    /// underlying price, strike, days to expiry, volatility, interest rate and dividend yield.
    /// </summary>
    public partial class OptionCalculator : Form
    {
        private MdiTrading frmMdi;

        public OptionCalculator(MdiTrading objMdi)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            frmMdi = objMdi;
            // These labels follow the row order of BlackScholes' result, which the click handler
            // writes to grid rows 1 to 6.
            foreach (string row in new string[] { "Price", "Delta", "Gamma", "Theta", "Vega", "Rho" })
            {
                fgcResult.SetData(fgcResult.AddItem("").Index, "greek", row);
            }
        }

        /// <summary>The standard normal distribution function (Abramowitz and Stegun 26.2.17).</summary>
        public static double CumNormal(double x)
        {
            // The upper tail is computed for |x|, and a negative x returns that tail, because N(x)
            // = 1 − N(−x). At x = 0, t = 1 and poly ≈ 1.2533, so the tail is about 0.3989 × 1.2533
            // ≈ 0.5.
            double t = 1.0 / (1.0 + 0.2316419 * Math.Abs(x));
            double poly = t * (0.319381530 + t * (-0.356563782 + t * (1.781477937 + t * (-1.821255978 + t * 1.330274429))));
            double tail = Math.Exp(-x * x / 2) / Math.Sqrt(2 * Math.PI) * poly;
            return x >= 0 ? 1 - tail : tail;
        }

        /// <summary>
        /// Call and put values in the order price, delta, gamma, theta (per day), vega and rho (per
        /// 1%); t in years, rates and volatility as fractions.
        /// </summary>
        public static double[,] BlackScholes(double s, double k, double t, double sigma, double r, double q)
        {
            double sqrtT = Math.Sqrt(t);
            // The logarithm needs positive s and k, and the division needs positive sigma and t.
            // The click handler's checks ensure both before calling.
            double d1 = (Math.Log(s / k) + (r - q + sigma * sigma / 2) * t) / (sigma * sqrtT);
            double d2 = d1 - sigma * sqrtT;
            double eq = Math.Exp(-q * t), er = Math.Exp(-r * t);
            double pdf = Math.Exp(-d1 * d1 / 2) / Math.Sqrt(2 * Math.PI);
            // This term is shared by the call and put theta. Gamma and vega are also the same for
            // both sides.
            double thetaCommon = -s * eq * pdf * sigma / (2 * sqrtT);
            return new double[,]
            {
                { s * eq * CumNormal(d1) - k * er * CumNormal(d2), k * er * CumNormal(-d2) - s * eq * CumNormal(-d1) },
                { eq * CumNormal(d1), -eq * CumNormal(-d1) },
                { eq * pdf / (s * sigma * sqrtT), eq * pdf / (s * sigma * sqrtT) },
                { (thetaCommon - r * k * er * CumNormal(d2) + q * s * eq * CumNormal(d1)) / 365, (thetaCommon + r * k * er * CumNormal(-d2) - q * s * eq * CumNormal(-d1)) / 365 },
                { s * eq * pdf * sqrtT / 100, s * eq * pdf * sqrtT / 100 },
                { k * t * er * CumNormal(d2) / 100, -k * t * er * CumNormal(-d2) / 100 }
            };
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            double s, k, days, vol, rate, div;
            // Rate and dividend are only checked for being numbers, so zero or negative values are
            // allowed.
            if (!double.TryParse(txtSpot.Text, out s) || !double.TryParse(txtStrike.Text, out k) || !double.TryParse(txtDays.Text, out days)
                || !double.TryParse(txtVolatility.Text, out vol) || !double.TryParse(txtRate.Text, out rate) || !double.TryParse(txtDividend.Text, out div)
                || s <= 0 || k <= 0 || days <= 0 || vol <= 0)
            {
                MessageBox.Show("Enter positive prices, days and volatility.", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // For example, 30 days, 20 and 10 give t ≈ 0.0822 years, sigma 0.2 and r 0.1.
            double[,] values = BlackScholes(s, k, days / 365, vol / 100, rate / 100, div / 100);
            for (int i = 0; i < 6; i++)
            {
                fgcResult.SetData(i + 1, "call", values[i, 0]);
                fgcResult.SetData(i + 1, "put", values[i, 1]);
            }
        }
    }
}
