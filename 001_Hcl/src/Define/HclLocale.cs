/*
 * Builds a dictionary of locale settings and exposes each entry as a read-only property whose key
 * is the property's own name. The constructor creates the dictionary and passes it to the engine
 * proxy's GetLocaleInfos, which fills it; the getters only read it. String properties convert with
 * `as string`, so a missing key or a value of another type gives null. Int and bool properties
 * unbox with a cast, so they need the exact boxed type and throw when the key is missing or the
 * type differs. No getter checks that related flags agree with each other.
 */
using System.Collections.Generic;

namespace Hcl.Define
{
	using System.Collections.Generic;

	public class HclLocale
	{
		/// <summary>
		/// The dictionary has to exist before GetLocaleInfos runs, because the proxy receives it to
		/// fill. An exception from the proxy call escapes the constructor.
		/// </summary>
		public HclLocale()
		{
			localeInfos = new Dictionary<string, object>();
            HclAppModule.HclEngineProxy.GetInstance().GetLocaleInfos( localeInfos );
		}

		/// <summary>
		/// Keys must match the property names character for character, for example "m_cDecimal". If
		/// a key differs, the string getter returns null and the int or bool getter throws.
		/// </summary>
		private Dictionary<string, object> localeInfos;

		public string m_cThousands
		{
			get
			{
				object result;
				// If the key is absent, TryGetValue sets result to null. The string getters then
				// return null rather than throwing, and each getter below follows this pattern.
				localeInfos.TryGetValue("m_cThousands", out result);
				return result as string;
			}
		}

		public string m_cDecimal
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_cDecimal", out result);
				return result as string;
			}
		}

		public string m_cListSep
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_cListSep", out result);
				return result as string;
			}
		}

		public string m_szLangAbbrev
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szLangAbbrev", out result);
				return result as string;
			}
		}

		public string m_szListSep
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szListSep", out result);
				return result as string;
			}
		}

		public string m_szCurrency
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szCurrency", out result);
				return result as string;
			}
		}

		public int m_nCurrencyDigits
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_nCurrencyDigits", out result);
				// (int) here is an unboxing cast. If the key is missing, result is null and the
				// cast throws NullReferenceException. A boxed long, short or string throws
				// InvalidCastException, so the proxy must store a plain int.
				return (int)result;
			}
		}

		public int m_nNegCurMode
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_nNegCurMode", out result);
				return (int)result;
			}
		}

		public int m_nNegNumber
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_nNegNumber", out result);
				return (int)result;
			}
		}

		public int m_nCurrency
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_nCurrency", out result);
				return (int)result;
			}
		}

		public string m_szAMPM
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szAMPM", out result);
				return result as string;
			}
		}

		public string m_szLocaleDefaultAMPM
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szLocaleDefaultAMPM", out result);
				return result as string;
			}
		}

		public string m_szTime
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szTime", out result);
				return result as string;
			}
		}

		public string m_szShortDate
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szShortDate", out result);
				return result as string;
			}
		}

		public string m_szLongDate
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szLongDate", out result);
				return result as string;
			}
		}

		public string m_cDate
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_cDate", out result);
				return result as string;
			}
		}

		public string m_cTime
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_cTime", out result);
				return result as string;
			}
		}

		public int m_wCurrencyLen
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_wCurrencyLen", out result);
				return (int)result;
			}
		}

		public string m_mbszCurrency
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_mbszCurrency", out result);
				return result as string;
			}
		}

		public int m_wMBCurrencyLen
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_wMBCurrencyLen", out result);
				return (int)result;
			}
		}

		public string m_szValFormatCurrency
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szValFormatCurrency", out result);
				return result as string;
			}
		}

		public string m_szValFormatCurrHardSym
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szValFormatCurrHardSym", out result);
				return result as string;
			}
		}

		public string m_szValFormatAMPM
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_szValFormatAMPM", out result);
				return result as string;
			}
		}

		public bool m_bMetric
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bMetric", out result);
				// The bool getters unbox the same way. A missing key throws NullReferenceException
				// and any non-bool value throws InvalidCastException; neither case falls back to
				// false.
				return (bool)result;
			}
		}

		public bool m_bCurrSymbolRight
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bCurrSymbolRight", out result);
				return (bool)result;
			}
		}

		public bool m_bCurrSymbolOutsideNeg
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bCurrSymbolOutsideNeg", out result);
				return (bool)result;
			}
		}

		public bool m_bCurrSymbolSeparated
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bCurrSymbolSeparated", out result);
				return (bool)result;
			}
		}

		public bool m_bNegRight
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bNegRight", out result);
				return (bool)result;
			}
		}

		public bool m_bNegParen
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bNegParen", out result);
				return (bool)result;
			}
		}

		public bool m_b24HourFormat
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_b24HourFormat", out result);
				return (bool)result;
			}
		}

		public bool m_bPrefixAMPM
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bPrefixAMPM", out result);
				return (bool)result;
			}
		}

		/// <summary>
		/// m_bMMDDYY, m_bDDMMYY and m_bYYMMDD are read independently. Nothing here ensures that
		/// only one of them is true.
		/// </summary>
		public bool m_bMMDDYY
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bMMDDYY", out result);
				return (bool)result;
			}
		}

		public bool m_bDDMMYY
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bDDMMYY", out result);
				return (bool)result;
			}
		}

		public bool m_bYYMMDD
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bYYMMDD", out result);
				return (bool)result;
			}
		}

		public bool m_bMonthLZero
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bMonthLZero", out result);
				return (bool)result;
			}
		}

		public bool m_bDayLZero
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bDayLZero", out result);
				return (bool)result;
			}
		}

		public bool m_b4DigitYear
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_b4DigitYear", out result);
				return (bool)result;
			}
		}

		public bool m_bHourZero
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_bHourZero", out result);
				return (bool)result;
			}
		}

		public int m_nFirstDayOfWeek
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_nFirstDayOfWeek", out result);
				return (int)result;
			}
		}

		public int m_nFirstWeekOfYear
		{
			get
			{
				object result;
				localeInfos.TryGetValue("m_nFirstWeekOfYear", out result);
				return (int)result;
			}
		}
	}
}
