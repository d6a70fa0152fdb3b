/*
 * Computes technical-indicator series from the price and volume arrays of a chart's Data, bar by
 * bar, for use as chart indicators. Indicator methods read Open, High, Low, Close and Volume
 * through the property getters on every call, so nothing is cached and each call recomputes from
 * the current data. Results are usually prefilled with NaN through Make, leaving bars before an
 * indicator's warm-up window without a value. Composite indicators are built by calling simpler
 * ones (adxr on adx, aroonosc on aroonup and aroondown, bands on mov and stdev), and the private
 * compute helpers supply moving averages, regression fits, directional movement and true range.
 * mov picks one of those averages by a numeric method code, and several helpers skip leading NaN
 * so they can be chained onto an already padded series.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using CA;

namespace Charts
{
	/// <summary>
	/// Functions based on the data
	/// </summary>
	public class F
	{
		/// <summary>
		/// Chart whose Data supplies every input array; it is dereferenced on each property access,
		/// so results follow whatever Data holds at call time.
		/// </summary>
		Chart chart;

		public F(Chart chart)
		{
			this.chart = chart;
		}

		/// <summary>
		/// Get indicator data by index
		/// 0 = close,
		/// 1 = open,
		/// 2 = high,
		/// 3 = low
		/// </summary>
		public float[] this[int source]
		{
			get
			{
				// Any source other than 1, 2 or 3, including negative values, falls back to Close.
				switch (source)
				{
					case 1:
						return Open;
					case 2:
						return High;
					case 3:
						return Low;
					default: 
						return Close;
				}
			}
		}
		/// <summary>
		/// Get the Open values
		/// </summary>
		public float[] Open
		{
			get
			{
				return chart.Data.Open;
			}
		}

		public float[] High
		{
			get
			{
				return chart.Data.High;
			}
		}

		public float[] Low
		{
			get
			{
				return chart.Data.Low;
			}
		}

		public float[] Close
		{
			get
			{
				return chart.Data.Close;
			}
		}

		public float[] Volume
		{
			get
			{
				return chart.Data.Volume;
			}
		}

		public int[] Points
		{
			get
			{
				return chart.Data.Points;
			}
		}

		/// <summary>
		/// NaN-filled array as long as the Close series. NaN marks bars with no computed value, and
		/// helpers such as computeEMA and computeSMA scan past leading NaN before they start.
		/// </summary>
		public float[] Make()
		{
			int n = Close.Length;
			float[] v = new float[n];
			for (int i = 0; i < n; ++i)
				v[i] = Single.NaN;
			return v;
		}

		/// <summary>
		/// Same NaN fill with an explicit length; n of 0 yields an empty array, and a negative n
		/// makes the array allocation throw.
		/// </summary>
		public float[] Make(int n)
		{
			float[] v = new float[n];
			for (int i = 0; i < n; ++i)
				v[i] = Single.NaN;
			return v;
		}

		/// <summary>
		/// Element-by-element copy of a; unlike the other two overloads it keeps a's values instead
		/// of filling with NaN.
		/// </summary>
		public float[] Make(float[] a)
		{
			int n = a.Length;
			float[] v = new float[n];
			for (int i = 0; i < n; ++i)
				v[i] = a[i];
			return v;
		}

		/// <summary>
		/// Running total of per-bar money flow: (2C − H − L) / (H − L), a multiplier between −1 and
		/// 1, times volume. Example: H=10, L=8, C=9.5, volume 100 gives (19 − 18) / 2 × 100 = +50
		/// added to the total. The result has no NaN warm-up.
		/// </summary>
		public float[] ad()
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			float[] volumes = Volume;
			int m = closes.Length;
			float[] sum = new float[m];
			if (m < 1)
				return sum;
			float v = 0f;
			float s = 0f;
			for (int i = 0; i < m; ++i)
			{
				// A bar with high equal to low contributes zero instead of dividing by a zero
				// range.
				if (highs[i] != lows[i])
					v = ( 2f * closes[i] - highs[i] - lows[i] ) / ( highs[i] - lows[i] ) * volumes[i];
				else
					v = 0f;
				s += v;
				sum[i] = s;
			}
			return sum;
		}

		/// <summary>
		/// Needs at least 2 × period bars, otherwise every value stays NaN. Wilder running sums of
		/// +DM, −DM and true range feed a rounded DX from index period on; the first ADX, at 2 ×
		/// period − 1, is the mean of the first period DX values, and later values are
		/// Wilder-smoothed. Every stage is rounded to a whole number.
		/// </summary>
		public float[] adx(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int m = closes.Length;
			float[] adx = Make(m);
			if (m < period + period)
				return adx;
			// Zero-filled rather than NaN, but only indices from period on are read below.
			float[] dx  = new float[m];
			// computeSmoothed puts its first sum at period − 1, so from index period onward all
			// three series hold values.
			float[] pdm = computeSmoothed(computePDM1(highs, lows), period, 0);
			float[] mdm = computeSmoothed(computeMDM1(highs, lows), period, 0);
			float[] tr  = computeSmoothed(computeTR(highs, lows, closes), period, 0);
			int j = period;
			while (j < m)
			{
				// Both directional indicators are rounded before DX is formed, so DX works on
				// whole percentages.
				float pdmj = (float)Math.Round(100f * pdm[j] / tr[j]);
				float mdmj = (float)Math.Round(100f * mdm[j] / tr[j]);
				float pmm = pdmj + mdmj;
				float mmp = pdmj - mdmj;
				if (mmp < 0f)
					mmp = -mmp;
				dx[j] = (float)Math.Round(100f * mmp / pmm);
				++j;
			}
			float adxf = 0;
			j = period;
			while (j < period + period)
			{
				adxf += dx[j];
				++j;
			}
			// Example: period 14 averages dx[14..27] and stores the result at index 27.
			adx[period+period-1] = (float)Math.Round(adxf / period);
			j = period + period;
			while (j < m)
			{
				// Wilder smoothing: the previous ADX keeps weight period − 1 and the new DX gets
				// weight 1.
				adx[j] = (float)Math.Round((adx[j-1] * (period - 1) + dx[j]) / period);
				++j;
			}
			return adx;
		}

		/// <summary>
		/// Averages each ADX value with the one period − 1 bars earlier, rounded.
		/// </summary>
		public float[] adxr(int period)
		{
			float[] adx  = this.adx(period);
			int m = adx.Length;
			float[] adxr = Make(m);
			// The first index is 3 × period − 2 because adx[j − period + 1] must reach adx's first
			// value at 2 × period − 1; with period 14 the first ADXR is at 40 and pairs adx[40]
			// with adx[27].
			for (int j = 3 * period - 2; j < m; ++j)
			{
				adxr[j] = (float)Math.Round((adx[j] + adx[j-period+1]) / 2f);
			}
			return adxr;
		}

		/// <summary>
		/// Aroon Down indicator
		/// </summary>
		/// <param name="period">Period</param>
		/// <returns>the computed values for that indicator</returns>
		public float[] aroondown(int period)
		{
			// For each bar, scans the current low and the previous period lows; lp counts how many
			// bars back the lowest low lies, and the value is 100 × (period − lp) / period.
			// Example: period 25 with the lowest low 5 bars back gives 80; a lowest low on the
			// current bar gives 100.
			float[] lows = Low;
			int m = lows.Length;
			float[] ar = Make(m);
			if (m < 1)
				return ar;
			for (int j = period; j < m; j++)
			{
				int lp = 0;
				float l = lows[j];
				// Strict less-than keeps the nearest bar on ties, including the current bar, which
				// starts as the candidate with lp 0.
				for (int i = 1; i <= period; ++i)
				{
					if (lows[j-i] < l)
					{
						lp = i;
						l = lows[j-i];
					}
				}
				ar[j] = (period - lp) * 100.0f / period;
			}
			return ar;
		}

		/// <summary>
		/// Aroon Up minus Aroon Down, ranging from −100 to 100, defined from index period where
		/// both inputs start.
		/// </summary>
		public float[] aroonosc(int period)
		{
			float[] ao = aroonup(period);
			float[] ad = aroondown(period);
			int m = ao.Length;
			float[] os = Make(m);
			for (int i = period; i < m; ++i)
				os[i] = ao[i] - ad[i];
			return os;
		}

		/// <summary>
		/// Mirror of aroondown on highs: hp counts bars back to the highest high, with strict
		/// greater-than keeping the nearest bar on ties.
		/// </summary>
		public float[] aroonup(int period)
		{
			float[] highs = High;
			int m = highs.Length;
			float[] ar = Make(m);
			if (m < 1)
				return ar;
			for (int j = period; j < m; ++j)
			{
				int hp = 0;
				float h = highs[j];
				for (int i = 1; i <= period; ++i)
				{
					if (highs[j-i] > h)
					{
						hp = i;
						h = highs[j-i];
					}
				}
				ar[j] = (period - hp) * 100f / period;
			}
			return ar;
		}

		/// <summary>
		/// Running sum of swing from index 1; swing[0] is NaN, so it is left out and asw[0] stays
		/// 0.
		/// </summary>
		public float[] aswing(float lmove)
		{
			float[] sw = swing(lmove);
			float[] asw = new float[sw.Length];
			float sum = 0;
			for (int i = 1; i < sw.Length; ++i)
			{
				sum += sw[i];
				asw[i] = sum;
			}
			return asw;
		}

		/// <summary>
		/// Needs at least period bars. Raw true range uses the previous close when it lies outside
		/// the bar; the first ATR, at period − 1, is the plain mean of the first period raw ranges,
		/// and later values use Wilder smoothing.
		/// </summary>
		public float[] atr(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int m = closes.Length;
			float[] atr = Make(m);
			if (m < period)
				return atr;
			float[] raw = new float[m];
			// No previous close exists for the first bar, so its raw range is simply high minus
			// low.
			raw[0] = highs[0] - lows[0];
			for (int i = 1; i < m; ++i)
			{
				float hi = highs[i];
				if (closes[i-1] > hi)
					hi = closes[i-1];
				float lo = lows[i];
				if (closes[i-1] < lo)
					lo = closes[i-1];
				raw[i] = hi - lo;
			}
			float sum = 0;
			for (int i = 0; i < period; ++i)
				 sum += raw[i];
			atr[period-1] = sum / period;
			for (int i = period; i < m; ++i)
			{
				// Example: period 3 with raw ranges 2, 4, 3 seeds atr[2] = 3; a next raw range of
				// 6 gives 3 + (6 − 3) / 3 = 4.
				atr[i] = ( raw[i] - atr[i-1] ) / period + atr[i-1];
			}
			return atr;
		}

		/// <summary>
		/// Lower band: the moving average chosen by method minus dev population standard deviations
		/// over the same period; NaN in either input series carries into the band.
		/// </summary>
		public float[] bbandbot(float[] s, int period, int method, float dev)
		{
			float[] sm = mov(s, period, method);
			float[] sd = stdev(s, period);
			float[] band = new float[sm.Length];
			for (int i = 0; i < sm.Length; ++i)
				band[i] = sm[i] - dev * sd[i];
			return band;
		}

		public float[] bbandtop(float[] s, int period, int method, float dev)
		{
			float[] sm = mov(s, period, method);
			float[] sd = stdev(s, period);
			float[] band = new float[sm.Length];
			for (int i = 0; i < sm.Length; ++i)
				band[i] = sm[i] + dev * sd[i];
			return band;
		}

		/// <summary>
		/// Typical price (H + L + C) / 3 is compared with its simple average over period; the gap
		/// is divided by 0.015 times the mean absolute deviation in that window. Values start at
		/// index period − 1.
		/// </summary>
		public float[] cci(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int m = closes.Length;
			float[] tp = new float[m];
			for (int i = 0; i < m; ++i)
				tp[i] = ( highs[i] + lows[i] + closes[i] ) / 3f;
			float[] cci = Make(m);
			for (int j = period - 1; j < tp.Length; ++j)
			{
				float sma = 0f;
				for (int i = 0; i < period; ++i)
					sma += tp[j-i];
				sma /= period;
				float d = 0f;
				for (int i = 0; i < period; ++i)
					d += fabs(tp[j-i] - sma);
				d /= period;
				// The 0.015 factor scales the mean deviation as in the standard CCI definition.
				d *= 0.015f;
				cci[j] = ( tp[j] - sma ) / d;
			}
			return cci;
		}

		/// <summary>
		/// Needs at least period bars. Per-bar money flow volume (2C − H − L) / (H − L) × V is
		/// summed over the window and divided by the window's total volume, giving a value between
		/// −1 and 1.
		/// </summary>
		public float[] cmf(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			float[] volumes = Volume;
			int m = closes.Length;
			float[] cmf = Make(m);
			if (m < period)
				return cmf;
			float[] mfv = new float[m];
			for (int i = 0; i < m; ++i)
			{
				// Example: H=10, L=8, C=9.5, V=100 gives (19 − 18) × 100 / 2 = 50.
				mfv[i] = 2f * closes[i] - highs[i] - lows[i];
				mfv[i] *= volumes[i];
				float hl = highs[i] - lows[i];
				if (hl != 0f)
					mfv[i] /= hl;
				else
					mfv[i] = 0f;
			}
			// The first full window ends at period − 1.
			for (int i = period - 1; i < m; ++i)
			{
				float summ = 0f;
				float sumv = 0f;
				for (int j = 0; j < period; ++j)
				{
					summ += mfv[i-j];
					sumv += volumes[i-j];
				}
				cmf[i] = summ / sumv;
			}
			return cmf;
		}

		public float[] cmo(float[] s, int period)
		{
			return computeCMO(s, period);
		}

		/// <summary>
		/// Difference of 3- and 10-bar EMAs of the accumulation/distribution line from ad.
		/// </summary>
		public float[] co()
		{
			float[] adl = ad();
			float[] em1 = computeEMA(adl, 3);
			float[] em2 = computeEMA(adl, 10);
			// em1 is reused as the result buffer; the 10-bar EMA first has a value at index 9, so
			// subtraction starts there.
			int i = 9;
			while (i < adl.Length)
			{
				em1[i] -= em2[i];
				++i;
			}
			// Indices 0 to 8 hold real 3-bar EMA values from index 2 on and are blanked here so
			// the output starts where both averages exist.
			i = 0;
			while (i < 9 && i < em1.Length)
			{
				em1[i] = float.NaN;
				++i;
			}

			return em1;
		}

		/// <summary>
		/// Double EMA, 2 × EMA1 − EMA2, with smoothing k = 2 / (period + 1); for example period 9
		/// gives 0.2. It does not skip leading NaN, so a NaN at s[0] spreads through every later
		/// value.
		/// </summary>
		public float[] dema(float[] s, int period)
		{
			int sl = s.Length;
			float[] dema = Make(sl);
			if (dema.Length < 1) return dema;
			
			float k = 2f / (period + 1);
			float[] ema1 = new float[sl];
			ema1[0] = s[0];
			for (int i = 1; i < sl; ++i) 
				ema1[i] = ema1[i-1] + (s[i] - ema1[i-1]) * k;

			// The second EMA is seeded at period − 1 with the first EMA's value there; the result
			// is written from 2 × period − 2.
			float[] ema2 = new float[sl];
			if (period < sl)
			{
				ema2[period-1] = ema1[period-1];
				for (int i = period; i < sl; ++i) 
					ema2[i] = ema2[i-1] + (ema1[i] - ema2[i-1]) * k;
			}

			for (int i = 2 * period - 2; i < sl; ++i)
				dema[i] = 2f * ema1[i] - ema2[i];
			return dema;
		}

		/// <summary>
		/// Detrended price oscillator: for each window ending at i, the close r bars back is
		/// compared with the window's simple average and stored at i − r, so the last r outputs
		/// stay NaN.
		/// </summary>
		public float[] dpo(int period)
		{
			float[] closes = Close;
			int l = closes.Length;
			float[] dpo = Make(l);
			if (l < period) return dpo;
			// Integer division; example: period 20 gives r = 11, so the first window ending at 19
			// writes dpo[8].
			int r = period / 2 + 1;
			for (int i = period - 1; i < l; ++i)
			{
				float avg = 0f;
				for (int j = 0; j < period; j++)
					avg += closes[i-j];
				dpo[i-r] = closes[i-r] - avg / period;
			}
			return dpo;
		}

		/// <summary>
		/// Directional index alone: the same rounded DX stage used inside adx, written from index
		/// period onward.
		/// </summary>
		public float[] dx(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int sl = closes.Length;
			float[] dx = Make(sl);
			float[] pdm = computeSmoothed(computePDM1(highs, lows), period, 0);
			float[] mdm = computeSmoothed(computeMDM1(highs, lows), period, 0);
			float[] tr  = computeSmoothed(computeTR(highs, lows, closes), period, 0);
			for (int i = period; i < sl; ++i)
			{
				float pdmi = (float)Math.Round(100f * pdm[i] / tr[i]);
				float mdmi = (float)Math.Round(100f * mdm[i] / tr[i]);
				float pmm = pdmi + mdmi;
				float mmp = pdmi - mdmi;
				if (mmp < 0f)
					mmp = -mmp;
				dx[i] = (float)Math.Round(100f * mmp / pmm);
			}
			return dx;		
		}

		/// <summary>
		/// Ease of movement: change of the bar midpoint times the bar's range, scaled by 10000 and
		/// divided by volume, then averaged by mov with method m over p bars.
		/// </summary>
		public float[] emv(int p, int m)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] volumes = Volume;
			int l = highs.Length;
			float[] emv = Make(l);
			for (int i = 1; i < l; ++i)
			{
				float hl = highs[i] - lows[i];
				float md = (highs[i] + lows[i]) / 2f - (highs[i-1] + lows[i-1]) / 2f;
				emv[i] = 10000f * md * hl / volumes[i];
			}
			// emv[0] stays NaN because there is no previous bar; the averages that skip leading
			// NaN start after it.
			return mov(emv, p, m);
		}

		/// <summary>
		/// Percentage gap between each value and the time-series forecast made one bar earlier,
		/// tsf[i − 1].
		/// </summary>
		public float[] forecastosc(float[] s, int period)
		{
			int sl = s.Length;
			float[] pc = Make(sl);
			float[] tsf = computeTSMA(s, period);
			// Starts at period so that tsf[i − 1], first valid at period − 1 for input with no
			// leading NaN, exists.
			for (int i = period; i < sl; ++i)
				pc[i] = (s[i] - tsf[i-1]) / s[i] * 100f;
			return pc;
		}

		/// <summary>
		/// Intraday momentum over period bars: the sum of up candle bodies (close above open) as a
		/// percentage of the sum of all body sizes; a window with no body at all gives 0.
		/// </summary>
		public float[] imi(int period)
		{
			float[] opens = Open;
			float[] closes = Close;
			int m = closes.Length;
			float[] imi = Make(m);
			for (int i = period - 1; i < m; ++i)
			{
				float upSum = 0f;
				float upDSum = 0f;
				for (int j = 0; j < period; ++j)
				{
					// Negative bodies are added to the total by subtracting them; zero bodies
					// change nothing.
					float c = closes[i-j] - opens[i-j];
					if (c > 0f)
					{
						upDSum += c;
						upSum += c;
					} 
					else 
					{
						upSum -= c;
					}
				}
				imi[i] = (upSum == 0) ? 0f : 100f * upDSum / upSum;
			}
			return imi;
		}
		
		/// <summary>
		/// Linear-regression forecast of rvi over p bars; rvi's leading NaN are skipped by
		/// computeTSMA.
		/// </summary>
		public float[] inertia(int p, int rp)
		{
			float[] _rvi = rvi(rp);
			return computeTSMA(_rvi, p);
		}

		/// <summary>
		/// Needs more than 55 bars. Each bar's trend is +1 when typical price rises, otherwise −1;
		/// a cumulative range grows while the trend holds and restarts on a change. Volume force is
		/// then smoothed by 34- and 55-bar EMAs, and their difference is output from index 55.
		/// </summary>
		public float[] kvo()
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			float[] volumes = Volume;
			int l = closes.Length;
			float[] kvo = Make(l);
			// With 55 bars or fewer every value stays NaN, since output starts at index 55.
			if (l <= 55) return kvo;
			float[] vf = new float[l];
			float hlcao = (highs[0] + lows[0] + closes[0]) / 3f;
			int trend = 0;
			float oval = highs[0] - lows[0];
			float csum = 0f;
			for (int i = 1; i < l; ++i)
			{
				// Equal typical prices count as a down bar.
				int t = -1;
				float hlca = (highs[i] + lows[i] + closes[i]) / 3f;
				float dm = highs[i] - lows[i];
				if (hlca > hlcao) 
					t = 1;
				// trend starts at 0, so the first bar always counts as a change and csum starts as
				// the previous range plus the current one.
				if (t == trend)
					csum += dm;
				else
					csum = oval + dm;

				float fr = 0f;
				if (csum != 0f)
					fr = volumes[i] * 2f * ( dm / csum - 1f ) * t;  
				// The absolute value followed by multiplication by t gives the force the sign of
				// the current trend.
				if (fr < 0f)
					fr = -fr;
				vf[i] = fr * t;
				trend = t;
				hlcao = hlca;
				oval = dm;
			}
			
			// Smoothing factors 2 / 35 and 2 / 56 for the fast and slow EMAs.
			float fs = 2f / (34f + 1);
			float ss = 2f / (55f + 1);

			// Both EMAs start from vf[1]; vf[0] is never filled or read.
			float fema = vf[1];
			float sema = vf[1];
			for (int i=2; i < l; ++i)
			{
				float fema2 = fema + (vf[i] - fema) * fs;
				float sema2 = sema + (vf[i] - sema) * ss;
				if (i >= 55)
					kvo[i] = fema2 - sema2;
				fema = fema2;
				sema = sema2;
			}
			return kvo;
		}

		public float[] linearreg(float[] s, int period)
		{
			return computeLINEARREG(s, period);
		}

		public float[] linearregslope(float[] s, int period)
		{
			return computeLINEARREGSLOPE(s, period);
		}

		/// <summary>
		/// Difference of two EMAs of the close with fixed smoothing factors 0.15 and 0.075, both
		/// seeded with the first close; output starts at index 25.
		/// </summary>
		public float[] macd()
		{
			float[] closes = Close;
			int l = closes.Length;
			float[] macd = Make(l);
			// closes[0] is read without a length check, so this needs at least one bar.
			float e1 = closes[0];
			float e2 = closes[0];
			for (int i = 1; i < l; ++i)
			{
				float v1 = closes[i] * 0.15f + e1 * 0.85f;
				float v2 = closes[i] * 0.075f + e2 * 0.925f;
				if (i >= 25)
					macd[i] = v1 - v2;
				e1 = v1;
				e2 = v2;
			}
			return macd;
		}

		/// <summary>
		/// Range per unit of volume, (H − L) / V, with 0 for zero-volume bars; no NaN warm-up.
		/// </summary>
		public float[] marketfacindex()
		{
			float[] highs = High;
			float[] lows = Low;
			float[] volumes = Volume;
			int l = highs.Length;
			float[] mfi = new float[l];
			for (int i = 0; i < l; ++i)
				mfi[i] = volumes[i] == 0 ? 0 : ( highs[i] - lows[i] ) / volumes[i];
			return mfi;
		}

		/// <summary>
		/// EMA of the high-low range with k = 0.2, a second EMA of that seeded at index 8, their
		/// ratio from index 16, and the sum of period ratios, first written at 16 + period − 1.
		/// </summary>
		public float[] mass(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			int l = highs.Length;
			float[] m = Make(l);
			if (m.Length < 1) 
				return m;
			float[] sp = new float[l];
			float[] p1 = new float[l];
			float[] p2 = new float[l];
			for (int i = 0; i < l; ++i)
				sp[i] = highs[i] - lows[i];
			// k = 0.2 is the EMA factor 2 / (period + 1) for a period of 9.
			float k = 0.2f;
			p1[0] = sp[0];
			for (int i = 1; i < l; ++i) 
				p1[i] = p1[i-1] + (sp[i] - p1[i-1]) * k;
			// The second EMA needs at least 9 bars to seed at index 8.
			if (l > 8)
			{
				p2[8] = p1[8];
				for (int i = 9; i < l; ++i) 
				p2[i] = p2[i-1] + (p1[i] - p2[i-1]) * k;
			}
			// sp is reused for the ratio; entries below 16 keep the raw range but are never read,
			// since the window sums start at 16.
			for (int i = 16; i < l; ++i) 
				sp[i] = p2[i] == 0 ? 0 : p1[i] / p2[i];
			// A zero second EMA gives a ratio of 0 instead of a division.
			for (int i = 16 + period - 1; i < l; ++i)
			{
				float sum = 0;
				for (int j = 0; j < period; j++)
					sum += sp[i-j];
				m[i] = sum;
			}
			return m;
		}
		
		/// <summary>
		/// −DI: smoothed −DM as a rounded percentage of smoothed true range, from index period.
		/// </summary>
		public float[] mdi(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int m = closes.Length;
			float[] mdi = Make(m);
			float[] mdm = computeSmoothed(computeMDM1(highs, lows), period, 0);
			float[] tr  = computeSmoothed(computeTR(highs, lows, closes), period, 0);
			for (int i = period; i < m; ++i)
			{
				mdi[i] = (float)Math.Round(100f * mdm[i] / tr[i]);
			}			
			return mdi;
		}

		/// <summary>
		/// Money flow index: raw flow (typical price times volume) counts as positive when typical
		/// price rose and negative when it fell; unchanged bars count as neither. The output is 100
		/// × positive / (positive + negative) over period bars, from index period.
		/// </summary>
		public float[] mfi(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			float[] volumes = Volume;
			int l = closes.Length;
			float[] tp = new float[l];
			for (int i = 0; i < l; ++i)
				tp[i] = (highs[i] + lows[i] + closes[i]) / 3f;
			float[] pos = new float[l];
			float[] neg = new float[l];
			// Starts at 1 because each bar is compared with the previous typical price.
			for (int i = 1; i < l; ++i)
			{
				if (tp[i] > tp[i-1])
					pos[i] = tp[i] * volumes[i];
				if (tp[i] < tp[i-1])
					neg[i] = tp[i] * volumes[i];
			}
			float[] mfi = Make(l);
			for (int i = period; i < l; ++i)
			{
				float sn = 0;
				float sp = 0;
				for (int j = 0; j < period; ++j)
				{
					sn += pos[i-j];
					sp += neg[i-j];
				}
				float spp = sn + sp;
				// The first accumulator holds the positive flow and the second the negative flow;
				// a window with no flow at all gives 0.
				mfi[i] = spp != 0 ? 100 * sn / ( sn + sp ) : 0;
			}
			return mfi;
		}

		/// <summary>
		/// Ratio momentum: 100 × s[i] / s[i − period], so 100 means no change over period bars.
		/// </summary>
		public float[] mo(float[] s, int period)
		{
			int sl = s.Length;
			float[] mo = Make(sl);
			for (int i = period; i < s.Length; ++i)
				mo[i] = 100 * s[i] / s[i-period];
			return mo;
		}

		/// <summary>
		/// Method codes: 0 (and any unknown code) simple, 1 EMA, 2 WMA, 3 TSMA, 4 TMA, 5 VMA, 6
		/// volume-adjusted VAMA using the chart's Volume.
		/// </summary>
		public float[] mov(float[] s, int period, int method)
		{
			switch (method)
			{
				case 5:
					return computeVMA(s, period);
				case 4: 
					return computeTMA(s, period);
				case 2:
					return computeWMA(s, period);
				case 6:
					return computeVAMA(s, Volume, period);
				case 3:
					return computeTSMA(s, period);
				case 1:
					return computeEMA(s, period);
				case 0:
				default:
					return computeSMA(s, period);
			}
		}
		
		/// <summary>
		/// Bar midpoint, (H + L) / 2.
		/// </summary>
		public float[] mp()
		{
			float[] highs = High;
			float[] lows = Low;
			float[] mp = new float[highs.Length];
			for (int i = 0; i < highs.Length; ++i)
				mp[i] = (highs[i] + lows[i]) / 2f;
			return mp;
		}

		/// <summary>
		/// Index starting at 1000 that changes by s's percentage change only on bars whose volume
		/// is lower than the previous bar's; all other bars carry it unchanged.
		/// </summary>
		public float[] nvi(float[] s)
		{
			float[] volumes = Volume;
			int l = s.Length;
			float[] nvi = new float[l];
			if (l < 1) return nvi;
			// Example: 1000 with s moving from 50 to 51 on a lower-volume bar gives 1000 + 0.02 ×
			// 1000 = 1020.
			nvi[0] = 1000f;
			for (int i = 1; i < l; ++i)
			{
				if (volumes[i] < volumes[i-1])
					nvi[i] = nvi[i-1] + ( s[i] - s[i-1] ) / s[i-1] * nvi[i-1];
				else
					nvi[i] = nvi[i-1];
			}
			return nvi;
		}

		/// <summary>
		/// Running volume total: adds the bar's volume when s rises, subtracts it when s falls, and
		/// keeps it on equal values.
		/// </summary>
		public float[] obv(float[] s)
		{
			float[] volumes = Volume;
			int l = s.Length;
			float[] obv = new float[l];
			if (l < 1) return obv;
			obv[0] = 0f;
			for (int i = 1; i < l; ++i)
			{
				obv[i] = obv[i-1];
				if (s[i] > s[i-1])
					obv[i] += volumes[i];
				else
				if (s[i] < s[i-1])
					obv[i] -= volumes[i];
			}
			// The first bar is set to NaN after the loop, which used its 0 as the starting total.
			obv[0] = float.NaN;
			return obv;
		}

		/// <summary>
		/// Oscillator between a short and a long moving average of the close; see computeOsc.
		/// </summary>
		public float[] oscp(int p1, int p2, int m, bool percent)
		{
			float[] closes = Close;
			return computeOsc(closes, p1, p2, m, percent);
		}

		public float[] oscv(int p1, int p2, int m, bool percent)
		{
			float[] volumes = Volume;
			return computeOsc(volumes, p1, p2, m, percent);
		}

		public float[] pdi(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int m = closes.Length;
			float[] pdi = Make(m);
			float[] pdm = computeSmoothed(computePDM1(highs, lows), period, 0);
			float[] tr  = computeSmoothed(computeTR(highs, lows, closes), period, 0);
			for (int i = period; i < m; ++i)
			{
				pdi[i] = (float)Math.Round(100f * pdm[i] / tr[i]);
			}			
			return pdi;
		}

		/// <summary>
		/// Percentage change of each value from the first one; per[0] is 0. Example: first 50 and
		/// current 55 gives 10.
		/// </summary>
		public float[] per(float[] s)
		{
			int l = s.Length;
			float[] per = new float[l];
			if (l < 1) return per;
			float first = s[0];
			for (int i = 0; i < l; ++i)
				per[i] = ( s[i] - first ) / first * 100;					
			return per;
		}

		/// <summary>
		/// Polarized fractal efficiency: the straight-line distance over p bars as a percentage of
		/// the bar-by-bar path length, with bars spaced one unit apart, signed by direction and
		/// then EMA-smoothed over sp.
		/// </summary>
		public float[] pfe(float[] s, int p, int sp)
		{
			int sl = s.Length;
			float[] pf = Make(sl);
			if (sl < 1) return pf;
			float[] rl = new float[sl];
			float rs = 0;
			// rl is the cumulative path length, so the length over any span is a difference of two
			// entries.
			for (int i = 1; i < sl; ++i)
			{
				float d = s[i] - s[i-1];
				rs += (float)Math.Sqrt(d * d + 1);
				rl[i] = rs;
			}
			// Values start at p + 1; earlier entries stay NaN and are skipped by computeEMA.
			for (int i = p + 1; i < sl; ++i)
			{
				float d = s[i] - s[i-p];
				// Example: a steady rise of 1 per bar with p = 10 gives a straight distance of
				// √200 and a path of 10 × √2, also √200, so 100.
				float r = (float)Math.Sqrt(d * d + p * p);
				float f = 100 * r / ( rl[i] - rl[i-p] );
				if (d < 0f) f = -f;
				pf[i] = f;
			}
			return computeEMA(pf, sp);
		}

		/// <summary>
		/// Highest high of the previous period bars, i − 1 back to i − period, leaving out the
		/// current bar; needs more than period bars.
		/// </summary>
		public float[] pricechannelhigh(int period)
		{
			float[] highs = High;
			int l = highs.Length;
			float[] hi = Make(l);
			int dif = l - period;
			if (dif <= 0) return hi;
			for (int i = period; i < l; ++i)
			{
				float hv = highs[i-1];
				for (int j=2; j <= period; ++j)
					if (highs[i-j] > hv) hv = highs[i-j];
				hi[i] = hv;
			}
			return hi;
		}

		/// <summary>
		/// Lowest low of the previous period bars, leaving out the current bar; needs more than
		/// period bars.
		/// </summary>
		public float[] pricechannellow(int period)
		{
			float[] lows = Low;
			int l = lows.Length;
			float[] lw = Make(l);
			int dif = l - period;
			if (dif <= 0) return lw;
			for (int i = period; i < l; ++i)
			{
				float hv = lows[i-1];
				for (int j=2; j <= period; ++j)
					if (lows[i-j] < hv) hv = lows[i-j];
				lw[i] = hv;
			}
			return lw;
		}

		/// <summary>
		/// Lower projection band: each of the last p − 1 lows is projected forward to the current
		/// bar along the regression slope at its own bar, and the band is the smallest of these and
		/// the current low.
		/// </summary>
		public float[] projbandbot(int p)
		{
			float[] lows = Low;
			float[] slope = linearregslope(lows, p);
			int l = lows.Length;
			float[] m = Make(l);
			// Starts at 2 × (p − 1) because the oldest slope read, slope[i − (p − 1)], is first
			// valid at p − 1.
			for (int i = 2 * (p - 1); i < l; ++i)
			{
				float mi = lows[i];
				for (int j = 1; j < p; ++j)
				{
					float sl = lows[i-j] + j * slope[i-j];
					if (sl < mi)
						mi = sl;
				}
				m[i] = mi;
			}
			return m;
		}

		/// <summary>
		/// Upper projection band: the largest of the current high and the last p − 1 highs
		/// projected forward by their regression slopes.
		/// </summary>
		public float[] projbandtop(int p)
		{
			float[] highs = High;
			float[] slope = linearregslope(highs, p);
			int l = highs.Length;
			float[] m = Make(l);
			for (int i = 2 * (p - 1); i < l; ++i)
			{
				float ma = highs[i];
				for (int j = 1; j < p; ++j)
				{
					float sl = highs[i-j] + j * slope[i-j];
					if (sl > ma)
						ma = sl;
				}
				m[i] = ma;
			}
			return m;
		}

		/// <summary>
		/// Position of the close between the projection bands as a percentage, 0 at the lower band
		/// and 100 at the upper, then EMA-smoothed over p2.
		/// </summary>
		public float[] projosc(int p1, int p2)
		{
			float[] pbt = projbandtop(p1);
			float[] pbb = projbandbot(p1);
			float[] closes = Close;
			int l = closes.Length;
			float[] pr = Make(l);
			for (int i = 2 * (p1 - 1); i < l; ++i)
				pr[i] = 100f * ( closes[i] - pbb[i] ) / ( pbt[i] - pbb[i] );
			return computeEMA(pr, p2);
		}

		/// <summary>
		/// Counterpart of nvi: starts at 1000 and changes by s's percentage change only on bars
		/// whose volume rose.
		/// </summary>
		public float[] pvi(float[] s)
		{
			float[] volumes = Volume;
			int l = s.Length;
			float[] pvi = new float[l];
			if (l < 1) return pvi;
			pvi[0] = 1000f;
			for (int i = 1; i < l; ++i)
			{
				if (volumes[i] > volumes[i-1])
					pvi[i] = pvi[i-1] + ( s[i] - s[i-1] ) / s[i-1] * pvi[i-1];
				else
					pvi[i] = pvi[i-1];
			}
			return pvi;
		}

		/// <summary>
		/// Running total of volume times the fractional change of s from the previous bar; pvt[0]
		/// is 0.
		/// </summary>
		public float[] pvt(float[] s)
		{
			float[] volumes = Volume;
			int l = s.Length;
			float[] pvt = new float[l];
			if (l < 1) return pvt;
			pvt[0] = 0f;
			for (int i = 1; i < l; ++i)
				pvt[i] = pvt[i-1] + volumes[i] * (s[i] - s[i-1]) / s[i-1];
			return pvt;
		}

		/// <summary>
		/// Moving average, by method m over p bars, of each bar's close minus open.
		/// </summary>
		public float[] qstick(int p, int m)
		{
			float[] opens = Open;
			float[] closes = Close;
			int l = closes.Length;
			float[] qs = new float[l];
			for (int i = 0; i < l; ++i)
				qs[i] = closes[i] - opens[i];
			return mov(qs, p, m); 
		}

		/// <summary>
		/// q is the true range, divided by the close-to-close rise on up bars.
		/// </summary>
		public float[] rangeindicator(int p1, int p2)
		{
			// q[0] stays NaN because true range needs a previous close; the range position below
			// reads back at most to q[1].
			float[] tr = computeTR(High, Low, Close);
			float[] closes = Close;
			int l = closes.Length;
			float[] q = Make(l);
			float[] r = Make(l);
			for (int i = 1; i < l; ++i)
			{  
				float d = closes[i]-closes[i-1];
				// On up bars the true range is divided by the rise.
				q[i] = d > 0 ? tr[i] / d : tr[i];
			}
			// Scales q into its min-max range over the latest p1 values, 0 to 100; a flat window
			// gives 100 × (q − min), which is 0.
			for (int i = p1; i < l; ++i)
			{
				float mi = q[i];
				float ma = q[i];
				for (int j = 1; j < p1; j++)
				{
					float v = q[i-j];
					if (v < mi) mi = v;
					if (v > ma) ma = v;
				}
				if (ma > mi)
					r[i] = 100f * ( q[i] - mi ) / ( ma - mi );
				else
					r[i] = 100f * ( q[i] - mi );
			}
			return computeEMA(r, p2);
		}

		/// <summary>
		/// Like an RSI but with moves measured over m bars: up and down moves s[i] − s[i − m] are
		/// averaged, seeded with a plain mean and then Wilder-smoothed, giving 100 × up / (up +
		/// down).
		/// </summary>
		public float[] rmi(float[] s, int period, int m)
		{
			int l = s.Length;
			// Too short a series returns an empty array rather than a NaN-filled one; example: m =
			// 4, period = 14 needs at least 18 values, with the first output at 17.
			int dif = l - m - period + 1;
			if (dif <= 0) return new float[0];
			float[] rmi = Make(l);
			float[] up = new float[l];
			float[] dn = new float[l];
			float[] sup = new float[l];
			float[] sdn = new float[l];
			// A move of exactly zero is recorded as a down move of 0.
			for (int i = m; i < l; ++i)
			{
				if (s[i] > s[i-m]) up[i] = s[i] - s[i-m];
				else dn[i] = s[i-m] - s[i];
			}
			// The seed averages the first period moves, which start at index m, and is stored at m
			// + period − 1.
			float sup0 = 0f;
			for (int i = 0; i < period; ++i) sup0 += up[m+i];
			sup[m+period-1] = sup0 / period;
			float sdn0 = 0f;
			for (int i = 0; i < period; ++i) sdn0 += dn[m+i];
			sdn[m+period-1] = sdn0 / period;
			for (int i = m + period; i < l; ++i)
			{
				sup[i] = sup[i-1] + (up[i] - sup[i-1]) / period;
				sdn[i] = sdn[i-1] + (dn[i] - sdn[i-1]) / period;
			}
			for (int i = m + period - 1, k = 0; i < l; ++i, ++k)
				rmi[i] = 100 * sup[i] / ( sup[i] + sdn[i] );
			return rmi;
		}

		public float[] roc(float[] s, int period, bool percent)
		{
			int l = s.Length;
			float[] roc = Make(l);
			if (!percent)
			{
				for (int i = period; i < l; ++i)
					roc[i] = s[i] - s[i-period];
			}
			else
			{
				for (int i = period; i < l; ++i)
					roc[i] = (s[i] - s[i-period]) / s[i-period] * 100;
			}
			return roc;
		}

		/// <summary>
		/// Gains and losses are plain averages over period, not Wilder-smoothed. With gains and no
		/// losses rs is infinite, so the result is 100.
		/// </summary>
		public float[] rsi(float[] s, int period)
		{
			// Rises and unchanged bars go to ups; only falls go to dns.
			int l = s.Length;
			float[] rsi = Make(l);
			if (l < 1) return rsi;
			float[] ups = new float[l];
			float[] dns = new float[l];
			for (int i = 1; i < l; ++i)
			{
				if (s[i] >= s[i-1])
					ups[i] = s[i] - s[i-1];
				else
					dns[i] = s[i-1] - s[i];
			}
			// The window ups[i − period + 1..i] needs i − period + 1 ≥ 1, so output starts at
			// period. Example: period 14 with average gain 1 and loss 0.5 gives rs = 2 and RSI ≈
			// 66.7.
			for (int i = period; i < l; ++i)
			{
				float up = 0f;
				float dn = 0f;
				for (int j = 0; j < period; ++j)
				{
					up += ups[i-j];
					dn += dns[i-j];
				}
				up /= period;
				dn /= period;
				float rs = 0f;
				if (dn != 0f)
					rs = up / dn;
				else if (up != 0f)
					rs = float.PositiveInfinity;
				rsi[i] = 100 - 100 / ( 1 + rs );
			}
			return rsi;
		}

		/// <summary>
		/// Squared correlation of each window of p values with the positions x = 1..p, from index p
		/// − 1.
		/// </summary>
		public float[] rsquared(float[] s, int p)
		{
			int l = s.Length;
			float[] r2 = Make(l);
			for (int j = p - 1; j < l; ++j)
			{
				float sx = 0;
				float sy = 0;
				float sxy = 0;
				float sxx = 0;
				float syy = 0;
				for (int i = 1; i <= p; i++)
				{
					float x = (float)i;
					float y = s[j-p+i];
					sx += (float)x;
					sy += y;
					sxy += (float)x * y;
					sxx += (float)x * (float)x;
					syy += y * y;
				}
				// These are centered sums: the covariance term and the two variance terms, each
				// times p; r² = cov² / (var x · var y).
				float exy = sxy - sx * sy / p;
				float exx = sxx - sx * sx / p;
				float eyy = syy - sy * sy / p;
				r2[j] = exy * exy / ( exx * eyy );
			}
			return r2;
		}

		/// <summary>
		/// Ten-bar standard deviations of highs and of lows are assigned to up or down bins by the
		/// bar's direction, summed over period, and turned into up-share percentages; the result
		/// averages the high-based and low-based shares.
		/// </summary>
		public float[] rvi(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			int l = highs.Length;
			float[] rvi = Make(l);
			if (l < period + 8) return rvi;
			// stdev over 10 bars first has a value at index 9, which is why the binning loop and
			// the window both start from 9.
			float[] stdh = stdev(highs, 10);
			float[] stdl = stdev(lows, 10);
			float[] stdhu = new float[l];
			float[] stdhd = new float[l];
			float[] stdlu = new float[l];
			float[] stdld = new float[l];
			// Bars with no change in high or low leave both bins at zero for that side.
			for (int i = 9; i < l; ++i)
			{
				float d = highs[i] - highs[i-1];
				if (d > 0)
					stdhu[i] = stdh[i];
				if (d < 0)
					stdhd[i] = stdh[i];
				d = lows[i] - lows[i-1];
				if (d > 0)
					stdlu[i] = stdl[i];
				if (d < 0)
					stdld[i] = stdl[i];
			}
			// First output at 9 + period − 1, once a full window of binned values exists.
			for (int i = 9 + period - 1; i < l; ++i)
			{
				float shu = 0f;
				float shd = 0f;
				float slu = 0f;
				float sld = 0f;
				for (int j = 0; j < period; ++j)
				{
					shu += stdhu[i-j];
					shd += stdhd[i-j];
					slu += stdlu[i-j];
					sld += stdld[i-j];
				}
				float n = 100f * shu / ( shu + shd );
				float m = 100f * slu / ( slu + sld );
				rvi[i] = (n + m) / 2;
			}
			return rvi;
		}

		/// <summary>
		/// Random walk index over lookbacks 2..p, keeping the largest value. Uses lows[i-k], the
		/// low k bars back.
		/// </summary>
		public float[] rwih(int p)
		{
			// Values start at p + 1 so the true ranges read back to i − p never include tr[0],
			// which has no previous close.
			int l = Close.Length;
			float[] highs = High;
			float[] lows = Low;
			float[] rwi = Make(l);

			float[] tr = computeTR(High, Low, Close);

			for (int i = p + 1; i < l; ++i)
			{
				float rimax = 0;
				// k = 2 starts rimax, so it can end negative when every ratio is negative.
				for (int k = 2; k <= p; ++k)
				{
					float atr = 0;
					for (int j = 1; j <= k; ++j)
						atr += tr[i-j];
					atr /= k;
					float ri = (float)( ( highs[i] - lows[i-k] ) / ( atr * Math.Sqrt(k) ) );
					if (k == 2) rimax = ri;
					else if (rimax < ri) rimax = ri;
				}
				rwi[i] = rimax;
			}
			return rwi;
		}

		/// <summary>
		/// Mirror of rwih: the high k bars back minus the current low, over the average true range
		/// of the previous k bars times √k, keeping the largest value for k = 2..p.
		/// </summary>
		public float[] rwil(int p)
		{
			int l = Close.Length;
			float[] highs = High;
			float[] lows = Low;
			float[] rwi = Make(l);

			float[] tr = computeTR(High, Low, Close);
			
			for (int i = p + 1; i < l; ++i)
			{
				float rimax = 0;
				for (int k = 2; k <= p; ++k)
				{
					float atr = 0;
					for (int j = 1; j <= k; ++j)
						atr += tr[i-j];
					atr /= k;
					float ri = (float)( ( highs[i-k] - lows[i] ) / ( atr * Math.Sqrt(k) ) );
					if (k == 2) rimax = ri;
					else if (rimax < ri) rimax = ri;
				}
				rwi[i] = rimax;
			}
			return rwi;
		}

		/// <summary>
		/// Parabolic SAR. Direction and starting level come from the first two bars; each later bar
		/// moves the SAR toward the extreme point by the acceleration, which grows by step on each
		/// new extreme while it is below max. A bar that crosses the SAR reverses direction, resets
		/// the acceleration and places the SAR at the prior extreme. s[0] stays NaN.
		/// </summary>
		public float[] sar(float step, float max)
		{
			float[] highs = High;
			float[] lows = Low;
			int l = highs.Length;
			float[] s = Make(l);
			if (l < 2) return s;
			int d;
			float r;
			float epin = highs[0];
			float epip = lows[0];
			// If the high rose less than the low did, the run starts short with the SAR at the
			// first high; otherwise long at the first low.
			if ( highs[1] - highs[0] < lows[1] - lows[0] )
			{
				r = epin;
				d = -1;
			}
			else
			{
				r = epip;
				d = 1;
			}
			float k = step;
			float max2 = max;
			float step2 = k;
			float sar = r;
			float epin2 = epin;
			float epip2 = epip;
			float epi2 = epin2;
			float epi3 = epip2;
			float step3 = k;
			// epi2, epi3 and step2 are copied from the working values only at the end of each bar,
			// so the SAR formula always uses the extreme point and acceleration as of the previous
			// bar.
			for (int i = 1; i < l; ++i)
			{
				if (d == 1)
				{
					// A new highest high in a long run updates the extreme and raises the
					// acceleration.
					if (highs[i] > epin2)
					{
						epin2 = highs[i];
						if (step3 < max2) step3 += step;
					}
					sar = r + step2 * (epi2 - r);
					// A low below the SAR flips to short, moving the SAR to the previous extreme
					// high and starting the low extreme at this bar's low.
					if (lows[i] < sar)
					{
						d = -1;
						step3 = k;
						sar = epi2;
						epin2 = 0;
						epip2 = lows[i];
					}
				}
				else if (d == -1)
				{
					if (lows[i] < epip2)
					{
						epip2 = lows[i];
						if (step3 < max2) step3 += step;
					}
					sar = r + step2 * (epi3 - r);
					if (highs[i] > sar)
					{
						d = 1;
						step3 = k;
						sar = epi3;
						epip2 = 0;
						epin2 = highs[i];
					}
				}
				epi2 = epin2;
				epi3 = epip2;
				r = sar;
				step2 = step3;
				s[i] = sar;
			}
			return s;
		}

		/// <summary>
		/// Population standard deviation (dividing by period) of each window, computed in two
		/// passes: mean first, then squared deviations. Example: 2, 4, 4, 4, 5, 5, 7, 9 with period
		/// 8 gives mean 5 and 2.
		/// </summary>
		public float[] stdev(float[] s, int period)
		{
			int l = s.Length;
			float[] sd = Make(l);
			for (int i = period - 1; i < l; ++i)
			{
				float ex = 0;
				for (int j = 0; j < period; j++)
					ex += s[i-j];
				ex = ex / period;
				float em = 0;
				for (int j = 0; j < period; j++)
				{
					float tmp = s[i-j] - ex;
					em += tmp * tmp;
				}
				sd[i] = (float)Math.Sqrt(em / period);
			}
			return sd;
		}

		/// <summary>
		/// Standard error of the estimate of a least-squares line through each window, with x =
		/// 1..period.
		/// </summary>
		public float[] ste(float[] s, int period)
		{
			int l = s.Length;
			float[] ls = Make(l);
			float[] ss = new float[period];
			for (int i = period - 1; i < l; ++i)
			{
				// The window is copied oldest first into the reused buffer ss.
				for (int j = 0; j < period; ++j)
					ss[period-1-j] = s[i-j];
				float sx = 0;
				float sy = 0;
				float syy = 0;
				float sxy = 0;
				float sxx = 0;
				int x = 1;
				for (int j = 0; j < period; ++j, ++x)
				{
					sx += x;
					sy += ss[j];
					syy += x * x;
					sxy += ss[j] * x;
					sxx += ss[j] * ss[j];
				}
				// Here syy accumulates x² and sxx accumulates y², so a is n·Σy² − (Σy)², b is
				// n·Σxy − Σx·Σy and c is n·Σx² − (Σx)²; f / (n(n − 2)) is the squared standard
				// error.
				float a = period * sxx - sy * sy;
				float b = period * sxy - sx * sy;
				float c = period * syy - sx * sx;
				float f = a - b * b / c;
				ls[i] = (float)Math.Sqrt( f / ( period * ( period - 2 ) ) );
			}
			return ls;
		}

		/// <summary>
		/// Lower band: the regression forecast minus d standard errors, with both series first
		/// smoothed by mov using method sm over sp.
		/// </summary>
		public float[] stebandbot(float[] s, int p, float d, int sm, int sp)
		{
			float[] tm = computeTSMA(s, p);
			float[] ss = ste(s, p);
			float[] mtm = mov(tm, sp, sm);
			float[] mss = mov(ss, sp, sm);
			int l = mtm.Length;
			float[] r = Make(l);
			for (int i = 0; i < l; ++i)
				r[i] = mtm[i] - d * mss[i];
			return r;
		}

		/// <summary>
		/// Upper band: the smoothed regression forecast plus d smoothed standard errors.
		/// </summary>
		public float[] stebandtop(float[] s, int p, float d, int sm, int sp)
		{
			float[] tm = computeTSMA(s, p);
			float[] ss = ste(s, p);
			float[] mtm = mov(tm, sp, sm);
			float[] mss = mov(ss, sp, sm);
			int l = mtm.Length;
			float[] r = Make(l);
			for (int i = 0; i < l; ++i)
				r[i] = mtm[i] + d * mss[i];
			return r;
		}

		/// <summary>
		/// %K with slowing: close minus the lowest low over kp bars and the high-low range over kp
		/// bars are each summed over ks bars before dividing, rather than averaging ratios.
		/// </summary>
		public float[] stoch(int kp, int ks)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int m = closes.Length;
			float[] k = Make(m);
			float[] ml = new float[m];
			float[] mh = new float[m];
			// ml and mh stay zero before kp − 1; the slowing window starts at kp + ks − 2, so
			// those zeros are never summed. Example: kp 14, ks 3 gives the first value at 15.
			for (int i = kp - 1; i < m; ++i)
			{
				float ml1 = lows[i];
				float mh1 = highs[i];
				for (int j = 1; j < kp; ++j)
				{
					if (lows[i-j] < ml1)
						ml1 = lows[i-j];
					if (highs[i-j] > mh1)
						mh1 = highs[i-j];
				}
				ml[i] = closes[i] - ml1;
				mh[i] = mh1 - ml1;
			}
			// A zero summed range here divides by zero.
			for (int i = kp + ks - 2; i < m; ++i)
			{
				float ml1 = 0;
				float mh1 = 0;
				for (int j = 0; j < ks; ++j)
				{
					ml1 += ml[i-j];
					mh1 += mh[i-j];
				}
				k[i] = 100f * ml1 / mh1;
			}
			return k;
		}

		/// <summary>
		/// Stochastic momentum: distance of the close from the middle of the kp-bar range, and the
		/// range itself, each EMA-smoothed twice in place (periods sp then dsp); the result is 200
		/// × distance / range, from kp + sp + dsp − 3.
		/// </summary>
		public float[] stochmomentum(int kp, int sp, int dsp)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int m = closes.Length;
			float[] k = Make(m);
			float[] mm = new float[m];
			float[] msa = new float[m];
			
			// Entries before kp − 1 stay zero, and mm[kp − 1] is the raw seed for the first
			// smoothing.
			for (int i = kp - 1; i < m; i++)
			{
				float ml1 = lows[i];
				float mh1 = highs[i];
				for (int j = 1; j < kp; ++j)
				{
					if (lows[i-j] < ml1)
						ml1 = lows[i-j];
					if (highs[i-j] > mh1)
						mh1 = highs[i-j];
				}
				mm[i] = closes[i] - ( mh1 + ml1 ) / 2;
				msa[i] = mh1 - ml1;
			}
			// First smoothing, from kp, overwriting mm and msa in place.
			float f = 2f / ( sp + 1 );
			for (int i = kp; i < m; ++i)
			{
				mm[i] = mm[i-1] + ( mm[i] - mm[i-1] ) * f;
				msa[i] = msa[i-1] + ( msa[i] - msa[i-1] ) * f;
			}
			// The second pass runs over the already smoothed arrays, seeded by the first-pass
			// value just before its start index.
			f = 2f / ( dsp + 1 );
			for (int i = kp - 1 + sp - 1; i < m; ++i)
			{
				mm[i] = mm[i-1] + ( mm[i] - mm[i-1] ) * f;
				msa[i] = msa[i-1] + ( msa[i] - msa[i-1] ) * f;
			}
			// The 200 factor turns distance over the full range into distance over half the range,
			// so values run from −100 to 100.
			for (int i = kp - 1 + sp - 1 + dsp - 1; i < m; i++)
			{
				k[i] = 200f * mm[i] / msa[i];
			}
			return k;
		}

		/// <summary>
		/// Swing index per bar from the current open, high, low and close and the previous open and
		/// close, scaled by the limit move lmove; fewer than two bars leaves everything NaN.
		/// </summary>
		public float[] swing(float lmove)
		{
			float[] opens = Open;
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int l = closes.Length;
			float[] swing = Make(l);

			int dif = l - 1;
			if (dif <= 0) return swing;
			swing[0] = 0;
			for (int i = 1; i < l; ++i)
			{
				float lp1 = opens[i-1];
				float op0 = opens[i];
				float hp0 = highs[i];
				float lp0 = lows[i];
				float cp1 = closes[i-1]; 
				float cp0 = closes[i];
				// maxt is the larger of the high's and the low's distance from the previous close.
				float maxt = fmax(fabs(hp0 - cp1), fabs(lp0 - cp1));
				float hpm1 = fabs(hp0 - cp1);
				float lpm1 = fabs(lp0 - cp1);
				float hpl = fabs(hp0 - lp0);
				float r = 0;
				// r follows whichever of the three distances is strictly largest; when two tie for
				// largest no branch runs, r stays 0 and the bar's swing is 0.
				if (hpm1 > lpm1 && hpm1 > hpl) {
					r = fabs(hp0 - cp1) - 0.5f * fabs(lp0 - cp1) + 0.25f * fabs(cp1 - lp1);
				} else if (lpm1 > hpm1 && lpm1 > hpl) {
					r = fabs(lp0 - cp1) - 0.5f * fabs(hp0 - cp1) + 0.25f * fabs(cp1 - lp1);
				} else if (hpl > hpm1 && hpl > lpm1) {
					r = fabs(hp0 - lp0) + 0.25f * fabs(cp1 - lp1);
				}
				float s;
				// A zero r or a non-positive lmove also gives 0.
				if (r > 0 && lmove > 0)
				{
					s = 50f * ( cp0 - cp1 + 0.5f * ( cp0 - op0 ) + 0.25f * ( cp1 - lp1 ) ) / r * maxt / lmove;
				}
				else
				{
					s = 0;
				}

				swing[i] = s;
			}
			// The first bar has no previous bar and is marked NaN.
			swing[0] = float.NaN;
			return swing;
		}

		/// <summary>
		/// Triple EMA: 3·EMA1 − 3·EMA2 + EMA3, each stage seeded with the previous stage's value
		/// where that stage first counts as valid (period − 1, then 2 × period − 2).
		/// </summary>
		public float[] tema(float[] s, int period)
		{
			int sl = s.Length;
			float[] tema = Make(sl);
			if (tema.Length < 1) return tema;
			
			float k = 2f / (period + 1);
			float[] ema1 = new float[sl];
			ema1[0] = s[0];
			for (int i = 1; i < sl; ++i) 
				ema1[i] = ema1[i-1] + (s[i] - ema1[i-1]) * k;
			
			float[] ema2 = new float[sl];
			if (period < sl)
			{
				ema2[period-1] = ema1[period-1];
				for (int i = period; i < sl; ++i) 
					ema2[i] = ema2[i-1] + (ema1[i] - ema2[i-1]) * k;
			}

			float[] ema3 = new float[sl];
			if (2 * period - 2 < sl)
			{
				ema3[2*period-2] = ema2[2*period-2];
				for (int i = 2 * period - 1; i < sl; ++i) 
					ema3[i] = ema3[i-1] + (ema2[i] - ema3[i-1]) * k;
			}

			// Output starts at 3 × period − 3, where the third EMA has had period − 1 steps.
			for (int i = 3 * period - 3; i < sl; ++i)
			{
				tema[i] = 3f * ema1[i] - 3f * ema2[i] + ema3[i];
			}
			return tema;
		}

		/// <summary>
		/// One-bar percentage change of a triple EMA of s.
		/// </summary>
		public float[] trix(float[] s, int period)
		{
			int sl = s.Length;
			float[] trix = Make(sl);
			// Requires more than 3 × (period − 1) + 1 values; otherwise every value stays NaN.
			int dif = sl - ( 3 * (period - 1) + 1 );
			if (dif <= 0) return trix;
			
			float k = 2f / (period + 1);
			float[] ema1 = new float[sl];
			ema1[0] = s[0];
			for (int i = 1; i < sl; ++i) 
				ema1[i] = ema1[i-1] + (s[i] - ema1[i-1]) * k;
			
			float[] ema2 = new float[sl];
			ema2[period-1] = ema1[period-1];
			for (int i = period; i < sl; ++i) 
				ema2[i] = ema2[i-1] + (ema1[i] - ema2[i-1]) * k;

			// ema1 is reused for the third EMA; ema2 has already been computed from it, so
			// overwriting ema1 from 2 × period − 2 loses nothing needed.
			ema1[2 * period - 2] = ema2[2 * period - 2];
			for (int i = 2 * period - 1; i < sl; ++i) 
				ema1[i] = ema1[i-1] + (ema2[i] - ema1[i-1]) * k;
			
			// From 3 × period − 2 both the current and the previous triple EMA values are
			// third-stage values.
			for (int i = 3 * period - 2; i < sl; ++i)
			{
				trix[i] = 100 * ( ema1[i] - ema1[i-1] ) / ema1[i];
			}
			return trix;
		}

		public float[] tsf(float[] s, int period)
		{
			return computeTSMA(s, period);
		}

		/// <summary>
		/// Typical price, (H + L + C) / 3 per bar.
		/// </summary>
		public float[] typical()
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			float[] tp = new float[closes.Length];
			for (int i = 0; i < closes.Length; ++i)
				tp[i] = (highs[i] + lows[i] + closes[i]) / 3f;
			return tp;
		}

		/// <summary>
		/// Ultimate oscillator over three periods weighted 4, 2 and 1 from shortest to longest.
		/// </summary>
		public float[] ult(int p1, int p2, int p3)
		{
			int v;
			// Three compare-and-swaps sort the periods ascending. Example: (28, 7, 14) becomes (7,
			// 14, 28).
			if (p2 > p3) 
			{
				v = p2;
				p2 = p3;
				p3 = v;
			}
			if (p1 > p3) 
			{
				v = p1;
				p1 = p3;
				p3 = v;
			}
			if (p1 > p2) 
			{
				v = p1;
				p1 = p2;
				p2 = v;
			}

			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int l = closes.Length;
			float[] bp = new float[l];
			float[] tr = new float[l];
			float[] ult = Make(l);
			// tr and bp are cumulative sums of true range and buying pressure (close minus true
			// low), so each window sum is a difference of two entries; index 0 stays 0.
			for (int i = 1; i < l; ++i)
			{
				float hl = closes[i-1];
				if (highs[i] > hl)
					hl = highs[i];
				float ll = closes[i-1];
				if (lows[i] < ll)
					ll = lows[i];
				tr[i] = tr[i-1] + hl - ll;
				bp[i] = bp[i-1] + closes[i] - ll;
			}
			// Output starts at the longest period p3, the first index where all three window
			// differences exist.
			for (int i = p3; i < l; ++i)
			{
				float v1 = 4f * ( bp[i] - bp[i-p1] ) / ( tr[i] - tr[i-p1] );
				float v2 = 2f * ( bp[i] - bp[i-p2] ) / ( tr[i] - tr[i-p2] );
				float v3 = 1f * ( bp[i] - bp[i-p3] ) / ( tr[i] - tr[i-p3] );
				ult[i] = 100f * ( v1 + v2 + v3 ) / 7;
			}
			return ult;
		}

		/// <summary>
		/// Vertical horizontal filter: max minus min of the latest period values divided by the sum
		/// of their period absolute bar-to-bar changes; 0 when there is no change at all.
		/// </summary>
		public float[] vhf(float[] s, int period)
		{
			int l = s.Length;
			int dif = l - period;
			float[] vhf = Make(l);
			if (dif <= 0) return vhf;
			// Starting at period lets the change sum reach back to s[i − period].
			for (int i = period; i < l; ++i)
			{
				int j = 1;
				float mi = s[i];
				float ma = s[i];
				float n;
				float d = 0;
				n = s[i] - s[i-1];
				if (n < 0)
					n = -n;
				d += n;
				for (; j < period; ++j)
				{
					if (s[i-j] < mi)
						mi = s[i-j];
					if (s[i-j] > ma)
						ma = s[i-j];
					n = s[i-j] - s[i-j-1];
					if (n < 0)
						n = -n;
					d += n;
				}
				vhf[i] = d != 0 ? ( ma - mi ) / d : 0;
			}
			return vhf;
		}

		/// <summary>
		/// Percentage change over r bars of an EMA of the high-low range; output starts at period −
		/// 1 + r.
		/// </summary>
		public float[] vol(int period, int r)
		{
			float[] highs = High;
			float[] lows = Low;
			int l = highs.Length;
			float[] vol = Make(l);
			int dif = l - period - r + 1;
			if (dif <= 0) return vol;
			float[] rs = new float[l];
			for (int i = 0; i < l; ++i)
				rs[i] = highs[i] - lows[i];
			// EMA factor 2 / (period + 1), seeded with the first bar's range and with no warm-up
			// skipped.
			float k = 2f / ( period + 1 );
			float dk = 1f - k;
			float[] ema = new float[l];
			ema[0] = rs[0];
			for (int i = 1; i < l; ++i)
				ema[i] = ema[i-1] * dk + rs[i] * k;
			for (int i = period - 1 + r; i < l; ++i)
				vol[i] = 100f * ( ema[i] - ema[i-r] ) / ema[i-r];
			return vol;
		}

		/// <summary>
		/// Weighted close, (H + L + 2C) / 4, weighting the close double.
		/// </summary>
		public float[] wc()
		{
			float[] highs = High;
			float[] lows = Low;
			float[] wc = new float[Close.Length];
			for (int i = 0; i < Close.Length; ++i)
				wc[i] = (highs[i] + lows[i] + 2 * Close[i]) / 4;
			return wc;
		}

		/// <summary>
		/// Seeds at period − 1 with the plain mean of the first period values, then moves each step
		/// by 1 / period of the gap to the new value.
		/// </summary>
		public float[] wilders(float[] s, int period)
		{
			int l = s.Length;
			float[] wilders = Make(l);
			float ex = 0;
			for (int i = 0; i < period; ++i)
				ex += s[i];
			wilders[period-1] = ex / period;
			for (int i = period; i < l; ++i)
			{
				wilders[i] = wilders[i-1] + ( s[i] - wilders[i-1] ) / period;
			}
			return wilders;
		}

		/// <summary>
		/// Running accumulation/distribution: on an up close it adds close minus the true low, on a
		/// down close it adds close minus the true high (a negative amount), and on an unchanged
		/// close it adds 0. True high and low include the previous close.
		/// </summary>
		public float[] willa()
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int l = closes.Length;
			if (l < 1) return new float[0];
			float[] willa = new float[l];
			willa[0] = float.NaN;
			float d = 0;
			float sum = 0;
			// willa[0] stays NaN because the first bar has no previous close.
			for (int i = 1; i < l; ++i)
			{
				float pc = closes[i-1];
				float c = closes[i];
				float h = highs[i];
				if (h < pc)
					h = pc;
				float w = lows[i];
				if (w > pc)
					w = pc;
				if (c > pc)
					d = c - w;
				else if (c < pc)
					d = c - h;
				else
					d = 0;
				sum += d;
				willa[i] = sum;
			}
			return willa;
		}

		/// <summary>
		/// Williams %R, −100 × (highest high − close) / (highest high − lowest low) over period
		/// bars, from −100 to 0; a flat window gives 0.
		/// </summary>
		public float[] willr(int period)
		{
			float[] highs = High;
			float[] lows = Low;
			float[] closes = Close;
			int l = closes.Length;
			float[] willr = Make(l);
			for (int i = period - 1; i < l; ++i)
			{
				float high = highs[i];
				float low = lows[i];
				for (int j = 1; j < period; ++j)
				{
					if (highs[i-j] > high) high = highs[i-j];
					if (lows[i-j] < low) low = lows[i-j];
				}
				float hl = high - low;
				willr[i] = hl == 0 ? 0 : -( ( high - closes[i] ) / hl * 100 );
			}
			return willr;
		}

		/// <summary>
		/// Chande momentum over period moves: (up − down) / (up + down) × 100 from −100 to 100, 0
		/// when the window has no moves, starting after any leading NaN.
		/// </summary>
		private float[] computeCMO(float[] s, int period)
		{
			int l = s.Length;
			float[] cmo = Make(l);
			float[] up = new float[l];
			float[] dn = new float[l];
			// sn is the first non-NaN index; up and down moves start from the bar after it.
			int sn = 0;
			while (sn < l && float.IsNaN(s[sn])) ++sn;
			for (int i = sn + 1; i < l; ++i)
			{
				up[i] = 0f;
				dn[i] = 0f;
				if (s[i] > s[i-1])
					up[i] = s[i] - s[i-1];
				if (s[i] < s[i-1])
					dn[i] = s[i-1] - s[i];
			}
			// The window starts at sn + period so every summed move has a real previous value.
			for (int i = sn + period; i < l; ++i)
			{
				float a = 0f;
				float b = 0f;
				for (int j = 0; j < period; ++j)
				{
					a += up[i-j];
					b += dn[i-j];
				}
				if (a == 0f && b == 0f)
					cmo[i] = 0f;
				else
					cmo[i] = ( a - b ) / ( a + b ) * 100;
			}
			return cmo;
		}

		/// <summary>
		/// EMA with factor 2 / (period + 1), seeded with the first non-NaN value.
		/// </summary>
		private float[] computeEMA(float[] s, int period)
		{
			int l = s.Length;
			float[] ema = Make(l);
			float k = 2f / (period + 1);
			// All-NaN input returns all NaN.
			int sn = 0;
			while (sn < l && float.IsNaN(s[sn])) ++sn;
			if (sn >= l) return ema;
			ema[sn] = s[sn];
			for (int i = sn + 1; i < l; ++i) 
				ema[i] = ema[i-1] + (s[i] - ema[i-1]) * k;
			// The warm-up positions are blanked after the whole EMA has been computed, so the
			// blanking does not affect later values. Example: period 3 at sn 0 blanks indices 0
			// and 1.
			for (int i = 0; i < period - 1 && sn + i < l; ++i)
				ema[sn+i] = float.NaN;
			return ema;
		}

		/// <summary>
		/// Least-squares line through each window with x = 1..period.
		/// </summary>
		private float[] computeLINEARREG(float[] s, int period)
		{
			int l = s.Length;
			float[] lr = Make(l);
			// Reused window buffer, filled oldest first.
			float[] ss = new float[period];
			for (int i = period - 1; i < l; ++i)
			{
				for (int j = 0; j < period; ++j)
					ss[period-1-j] = s[i-j];
				float sx = 0;
				float sy = 0;
				float syy = 0;
				float sxy = 0;
				int x = 1;
				for (int j = 0; j < period; ++j, ++x)
				{
					sx += x;
					sy += ss[j];
					syy += x * x;
					sxy += ss[j] * x;
				}
				// b is the slope and a the intercept; syy holds Σx².
				float b = ( period * sxy - sx * sy ) / ( period * syy - sx * sx );
				float a = ( sy - b * sx ) / period;
				// y is the line at x = period; the stored value y − b is the line at x = period −
				// 1, one step before the newest point.
				float y = period * b + a;
				lr[i] = y - b;
			}
			return lr;
		}

		/// <summary>
		/// Least-squares slope per window. Example: 2, 4, 6 with period 3 gives (3·28 − 6·12) /
		/// (3·14 − 36) = 2.
		/// </summary>
		private float[] computeLINEARREGSLOPE(float[] s, int period)
		{
			int l = s.Length;
			float[] lr = Make(l);
			float[] ss = new float[period];
			for (int i = period - 1; i < l; ++i)
			{
				for (int j = 0; j < period; ++j)
					ss[period-1-j] = s[i-j];
				float sx = 0;
				float sy = 0;
				float syy = 0;
				float sxy = 0;
				int x = 1;
				for (int j = 0; j < period; ++j, ++x)
				{
					sx += x;
					sy += ss[j];
					syy += x * x;
					sxy += ss[j] * x;
				}
				float b = ( period * sxy - sx * sy ) / ( period * syy - sx * sx );
				lr[i] = b;
			}
			return lr;
		}

		/// <summary>
		/// −DM: the low's fall from the previous bar, counted only when it exceeds the high's rise
		/// and the low actually fell; index 0 and ties give 0.
		/// </summary>
		private float[] computeMDM1(float[] h, float[] l)
		{
			int m = h.Length;
			float[] mdm = new float[m];
			for (int i = 1; i < m; ++i)
			{
				if (l[i-1] - l[i] > h[i] - h[i-1] && l[i-1] > l[i])
					mdm[i] = l[i-1] - l[i];
				else
					mdm[i] = 0;
			}
			return mdm;
		}

		/// <summary>
		/// Difference, or percentage difference, between a shorter and a longer moving average of s
		/// using the same method.
		/// </summary>
		private float[] computeOsc(float[] s, int p1, int p2, int m, bool percent)
		{
			// The periods are swapped if needed so p1 is the shorter one.
			if (p2 < p1) { int v = p1; p1 = p2; p2 = v; }
			float[] s1 = mov(s, p1, m);
			float[] s2 = mov(s, p2, m);
			int l = s2.Length;
			if (l <= 0) return new float[0];
			float[] os = new float[l];
			// mov returns arrays as long as its input, so dif is 0 and the two averages line up
			// bar for bar.
			int dif = s1.Length - l;
			for (int i = 0; i < l; ++i)
			{
				if (!percent)
					os[i] = s1[dif+i] - s2[i];
				else
					os[i] = ( s1[dif+i] - s2[i] ) / s2[i] * 100;
			}
			return os;
		}

		/// <summary>
		/// +DM: the high's rise from the previous bar, counted only when it exceeds the low's fall
		/// and the high actually rose.
		/// </summary>
		private float[] computePDM1(float[] h, float[] l)
		{
			int m = h.Length;
			float[] pdm = new float[m];
			for (int i = 1; i < m; ++i)
			{
				if (h[i] - h[i-1] > l[i-1] - l[i] && h[i] > h[i-1])
					pdm[i] = h[i] - h[i-1];
				else
					pdm[i] = 0;
			}
			return pdm;
		}

		/// <summary>
		/// Simple average of each window, starting once period non-NaN values are available.
		/// </summary>
		private float[] computeSMA(float[] s, int period)
		{
			int l = s.Length;
			float[] sma = Make(l);
			int sn = 0;
			while (sn < l && float.IsNaN(s[sn])) ++sn;
			// All-NaN input pushes the start past the end, so the result stays all NaN.
			sn += period - 1;
			for (int i = sn; i < s.Length; ++i)
			{
				float sum = 0;
				for (int j = 0; j < period; ++j)
					sum += s[i-j];
				sma[i] = sum / period;
			}
			return sma;
		}

		/// <summary>
		/// Wilder running sum rather than average: it is seeded with the sum of period values
		/// starting at offset p, then each step drops 1 / period of the previous total and adds the
		/// new value.
		/// </summary>
		private float[] computeSmoothed(float[] s, int period, int p)
		{
			int m = s.Length;
			float[] sm = Make(m);
			float first = 0f;
			for (int i = 0; i < period; ++i)
				first += s[p+i];
			// Example: period 14 and p 0 store the sum of s[0..13] at 13; for DM and TR input s[0]
			// is 0.
			sm[p+period-1] = first;
			for (int i = p + period; i < m; ++i)
				sm[i] = sm[i-1] - sm[i-1] / period + s[i];
			return sm;
		}

		/// <summary>
		/// Simple average of a simple average.
		/// </summary>
		private float[] computeTMA(float[] s, int period)
		{
			int l = s.Length;
			float[] sma = new float[l];
			int sn = 0;
			while (sn < l && float.IsNaN(s[sn])) ++sn;
			sn += period - 1;
			for (int i = sn; i < s.Length; ++i)
			{
				float sum = 0;
				for (int j = 0; j < period; ++j)
					sum += s[i-j];
				sma[i] = sum / period;
			}
			float[] tma = Make(l);
			// The inner averages are zero-filled rather than NaN, so the outer window starts
			// period − 1 bars later, where all its inputs are real averages.
			sn = sn + period - 1;
			for (int i = sn; i < l; ++i)
			{
				float sum = 0;
				for (int j = 0; j < period; ++j)
				 sum += sma[i-j];
				tma[i] = sum / period;
			}
			return tma;
		}

		/// <summary>
		/// True range against the previous close; tr[0] is 0 because there is no previous close.
		/// </summary>
		private float[] computeTR(float[] h, float[] l, float[] c)
		{
			int m = c.Length;
			float[] tr = new float[m];
			for (int i = 1; i < m; ++i)
			{
				float hp = h[i];
				float lp = l[i];
				float pc = c[i-1];
				if (pc > hp) hp = pc;
				if (pc < lp) lp = pc;
				tr[i] = hp - lp;
			}
			return tr;
		}

		/// <summary>
		/// Time-series forecast: the least-squares line through each window, evaluated at x =
		/// period, the newest point.
		/// </summary>
		private float[] computeTSMA(float[] s, int period)
		{
			int l = s.Length;
			float[] sma = Make(l);
			int sn = 0;
			while (sn < l && float.IsNaN(s[sn])) ++sn;
			float[] xar = new float[period];
			for (int i = sn + period - 1; i < l; ++i)
			{
				for (int j = 0; j < period; ++j)
				 xar[period-1-j] = s[i-j];
				float sx = 0f;
				float sy = 0f;
				float syy = 0f;
				float sxy = 0f;
				int x = 1;
				for (int j = 0; j < period; ++j, ++x)
				{
					sx += x;
					sy += xar[j];
					syy += x * x;
					sxy += xar[j]*x;
				}
				// syy holds Σx²; b is the slope and a the intercept.
				float b = ( period * sxy - sx * sy ) / ( period * syy - sx * sx );
				float a = ( sy - b * sx ) / period;
				sma[i] = period * b + a;
			}
			return sma;
		}

		/// <summary>
		/// Volume-weighted average of each window, Σ(s·vol) / Σvol.
		/// </summary>
		private float[] computeVAMA(float[] s, float[] vol, int period)
		{
			int l = s.Length;
			float[] vama = Make(l);
			int sn = 0;
			while (sn < l && float.IsNaN(s[sn])) ++sn;
			sn += period - 1;
			for (int i = sn; i < s.Length; ++i)
			{
				float sum = 0;
				float svol = 0;
				for (int j = 0; j < period; ++j)
				{
					sum += s[i-j] * vol[i-j];
					svol += vol[i-j];
				}
				vama[i] = sum / svol;
			}
			return vama;
		}

		/// <summary>
		/// Adaptive EMA whose factor 2 / (period + 1) is scaled each bar by |CMO| / 100 over 9
		/// moves, so it follows s faster in strong trends and barely moves when CMO is near 0.
		/// </summary>
		private float[] computeVMA(float[] s, int period)
		{
			float[] cmo = computeCMO(s, 9);
			float f = 2f / ( period + 1 );
			int l = s.Length;
			float[] vma = Make(l);
			// Starts at index 21 or later, after any NaN in s and then in the CMO, and seeds with
			// s at that index.
			int i = 21;
			while (i < l && float.IsNaN(s[i])) ++i;
			while (i < l && float.IsNaN(cmo[i])) ++i;
			if (i < 21) i = 21;
			if (i >= l) return vma;
			vma[i] = s[i];
			++i;
			for (; i < l; ++i)
			{
				// Example: period 9 gives f = 0.2; a CMO of −50 gives k = 0.1.
				float a = fabs(cmo[i]) / 100;
				float k = f * a;
				vma[i] = k * s[i] + ( 1 - k ) * vma[i-1];
			}
			return vma;
		}

		/// <summary>
		/// Linearly weighted average: the newest value has weight period and the oldest weight 1.
		/// </summary>
		private float[] computeWMA(float[] s, int period)
		{
			int l = s.Length;
			float[] wma = Make(l);
			int sn = 0;
			while (sn < l && float.IsNaN(s[sn])) ++sn;
			// The weight total period(period + 1) / 2; for example period 3 gives weights 3, 2, 1
			// summing to 6.
			int w = period * ( period + 1 ) / 2;
			sn += period - 1;
			for (int i = sn; i < s.Length; ++i)
			{
				float sum = 0f;
				for (int j = 0; j < period; ++j)
					sum += ( period - j ) * s[i-j];
				wma[i] = sum / w;
			}
			return wma;
		}

		private float fabs(float v)
		{
			return v < 0 ? -v : v;
		}

		private float fmax(float v1, float v2)
		{
			return v1 > v2 ? v1 : v2;
		}

		/// <summary>
		/// Int array of length n, every entry set to pad.
		/// </summary>
		private int[] mk(int n, int pad)
		{
			int[] f = new int[n];
			for (int i = 0; i < n; ++i)
				f[i] = pad;
			return f;
		}

		/// <summary>
		/// Shift an indicator forward or backward
		/// </summary>
		/// <param name="a">indicator data as an array of ints</param>
		/// <param name="s">numbers of units of shift ( >= 0 = forward, < 0 = backward )</param>
		/// <param name="pad">pad value for the beginning if shifting forward or the end if shifting backward</param>
		/// <returns>shifted indicator data</returns>
		public int[] shift(int[] a, int s, int pad)
		{
			// Forward shifts lengthen the result by s; backward shifts keep the length and fill
			// the tail with pad. Example: [1, 2, 3] with pad 0 becomes [0, 1, 2, 3] for s = 1 and
			// [2, 3, 0] for s = −1.
			int l = a.Length;
			int[] n;
			if (s >= 0)
			{
				n = mk(l + s, pad);
				for (int i = 0; i < l; ++i)
					n[s + i] = a[i];
				return n;
			}
			else
			{
				// A backward shift of at least the length leaves every entry as pad.
				n = mk(l, pad);
				s = -s;
				for (int i = s; i < l; ++i)
					n[i-s] = a[i];
				return n;
			}
		}

		/// <summary>
		/// Shift an indicator forward or backward
		/// </summary>
		/// <param name="a">indicator data as an array of floats</param>
		/// <param name="s">numbers of units of shift ( >= 0 = forward, < 0 = backward )</param>
		/// <returns>shifted indicator data</returns>
		public float[] fshift(float[] a, int s)
		{
			// Same as shift, but the padding is NaN. Example: [1, 2] with s = 1 gives [NaN, 1, 2].
			int l = a.Length;
			float[] n;
			if (s >= 0)
			{
				n = Make(l + s);
				for (int i = 0; i < l; ++i)
					n[s + i] = a[i];
				return n;
			}
			else
			{
				n = Make(l);
				s = -s;
				for (int i = s; i < l; ++i)
					n[i-s] = a[i];
				return n;
			}
		}

		/// <summary>
		/// Adds two indicators
		/// </summary>
		/// <param name="a">indicator data as an array of floats</param>
		/// <param name="b">indicator data as an array of floats</param>
		/// <returns>the resulting indicator</returns>
		public float[] add(float[] a, float[] b)
		{
			// The result is as long as the longer input; positions past the shorter one stay NaN.
			int l1 = a.Length;
			int l2 = b.Length;
			int l = l1;
			if (l2 > l1)
				l = l2;
			int m = l1;
			if (l2 < l1)
				m = l2;
			float[] sum = Make(l);
			for (int i = 0; i < m; ++i)
				sum[i] = a[i] + b[i];
			return sum;
		}

		/// <summary>
		/// Divide an indicator by a number
		/// </summary>
		/// <param name="a">indicator data as an array of floats</param>
		/// <param name="d">the divisor</param>
		/// <returns>the result of the division</returns>
		public float[] div(float[] a, float d)
		{
			// Division by zero follows float rules, giving infinity or NaN with no exception.
			int l = a.Length;
			float[] r = Make(l);
			for (int i = 0; i < l; ++i)
				r[i] = a[i] / d;
			return r;
		}

		/// <summary>
		/// Highest value within a period
		/// </summary>
		/// <param name="a">indicator data as an array of floats</param>
		/// <param name="p">the period</param>
		/// <returns>indicator data for the period size</returns>
		public float[] hhv(float[] a, int p)
		{
			// Highest value of each window of p values ending at i, including a[i]; the first p −
			// 1 entries stay NaN.
			int l = a.Length;
			float[] hi = Make(l);
			for (int i = p - 1; i < l; ++i)
			{
				float h = a[i];
				for (int j = 1; j < p; ++j)
					if (a[i-j] > h) h = a[i-j];
				hi[i] = h;
			}
			return hi;
		}

		/// <summary>
		/// Lowest value within a period
		/// </summary>
		/// <param name="a">indicator data as an array of floats</param>
		/// <param name="p">the period</param>
		/// <returns>indicator data for the period size</returns>
		public float[] llv(float[] a, int p)
		{
			// Lowest value of each window of p values ending at i; the first p − 1 entries stay
			// NaN.
			int l = a.Length;
			float[] lo = Make(l);
			for (int i = p - 1; i < l; ++i)
			{
				float h = a[i];
				for (int j = 1; j < p; ++j)
					if (a[i-j] < h) h = a[i-j];
				lo[i] = h;
			}
			return lo;
		}

		/// <summary>
		/// Multiply an indicator by a number
		/// </summary>
		/// <param name="a">indicator data as an array of floats</param>
		/// <param name="m">the multiplier</param>
		/// <returns>the result of the multiplication</returns>
		public float[] mul(float[] a, float m)
		{
			// Every slot is written, so no NaN prefill is needed.
			int l = a.Length;
			float[] r = new float[l];
			for (int i = 0; i < l; ++i)
				r[i] = a[i] * m;
			return r;
		}
	}
}
