// Stand-in for the host engine's application object (HclAppModule.HclEngineProxy, HclAppPropertyProxy):
// the application's properties in memory and the locale read from the current culture.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace HclAppModule
{
    public partial class HclEngineProxy
    {
        private static readonly HclEngineProxy instance = new HclEngineProxy();
        private readonly HclAppPropertyProxy appProperty = new HclAppPropertyProxy();

        public static HclEngineProxy GetInstance() { return instance; }

        public HclAppPropertyProxy GetAppProperty() { return appProperty; }

        /// <summary>How often the engine's settings were loaded and saved.</summary>
        public int ConfigLoads { get; private set; }
        public int ConfigSaves { get; private set; }

        public void LoadConfigState() { ConfigLoads++; }
        public void SaveConfigState() { ConfigSaves++; }

        /// <summary>Fills the locale settings the dialogs read, from the current culture.</summary>
        public void GetLocaleInfos(Dictionary<string, object> infos)
        {
            var culture = CultureInfo.CurrentCulture;
            var number = culture.NumberFormat;
            var date = culture.DateTimeFormat;
            infos["m_cThousands"] = number.NumberGroupSeparator;
            infos["m_cDecimal"] = number.NumberDecimalSeparator;
            infos["m_cListSep"] = culture.TextInfo.ListSeparator;
            infos["m_szListSep"] = culture.TextInfo.ListSeparator;
            infos["m_szLangAbbrev"] = culture.ThreeLetterWindowsLanguageName;
            infos["m_szCurrency"] = number.CurrencySymbol;
            infos["m_nCurrencyDigits"] = number.CurrencyDecimalDigits;
            infos["m_nNegCurMode"] = number.CurrencyNegativePattern;
            infos["m_nNegNumber"] = number.NumberNegativePattern;
            infos["m_nCurrency"] = number.CurrencyPositivePattern;
            infos["m_szAMPM"] = date.AMDesignator;
            infos["m_szTime"] = date.LongTimePattern;
            infos["m_szShortDate"] = date.ShortDatePattern;
            infos["m_szLongDate"] = date.LongDatePattern;
            infos["m_cDate"] = date.DateSeparator;
            infos["m_cTime"] = date.TimeSeparator;
            infos["m_bMetric"] = RegionInfo.CurrentRegion.IsMetric;
            infos["m_b24HourFormat"] = !date.ShortTimePattern.Contains("t");
            infos["m_nFirstDayOfWeek"] = (int)date.FirstDayOfWeek;
        }
    }

    public partial class HclAppPropertyProxy
    {
        private readonly Dictionary<uint, object> values = new Dictionary<uint, object>();

        private bool Get<T>(uint id, ref T value)
        {
            object stored;
            if (!values.TryGetValue(id, out stored) || !(stored is T))
                return false;
            value = (T)stored;
            return true;
        }

        public bool GetProperty(uint id, ref int value) { return Get(id, ref value); }
        public bool GetProperty(uint id, ref uint value) { return Get(id, ref value); }
        public bool GetProperty(uint id, ref bool value) { return Get(id, ref value); }
        public bool GetProperty(uint id, ref string value) { return Get(id, ref value); }

        public bool SetProperty(uint id, int value) { values[id] = value; return true; }
        public bool SetProperty(uint id, uint value) { values[id] = value; return true; }
        public bool SetProperty(uint id, bool value) { values[id] = value; return true; }
        public bool SetProperty(uint id, string value) { values[id] = value; return true; }
    }
}
