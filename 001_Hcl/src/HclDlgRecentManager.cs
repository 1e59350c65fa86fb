/*
 * Stores lists of recently used date and time format strings through IniManager under the
 * application name. Each stored element pairs one format string with a locale ID. The Save methods
 * replace a whole group, and the Load methods read it back in stored order.
 */
using System;
using System.Collections.Generic;
using Hnc.Office.Util;

namespace Hcl
{
    /// <summary>
    /// 오피스 공용 Dialog 관련 최근문서/폴더 정보를 관리한다.
    /// </summary>
    public class HclDlgRecentManager : OfficeRecentManager
    {
        /// <summary>
        /// 최근 날짜 형식 정보를 Ini 파일에 저장한다.
        /// </summary>
        /// <param name="dateFormats"></param>
        /// <param name="LocaleID"></param>
        public void SaveDateFormatInfos( List<string> dateFormats, int LocaleID)
        {
            // These two tags name the fields of each stored element. LoadDateFormatInfos reads
            // with the same tags, so the two lists must stay in step.
            string[] Tags = new string[] { "DateFormat", "LCID" };
            string[] Data = new string[2];

            // Clearing first makes the stored group replace the old one rather than add to it. An
            // empty list leaves the group empty. Every element gets the same LocaleID.
            IniManager.Clear( PathManager.AppName, "DateFormatInfos", "DateFormatInfo", false );

            foreach (string item in dateFormats)
            {
                Data[0] = item;
                Data[1] = LocaleID.ToString();
                IniManager.AddData(PathManager.AppName, "DateFormatInfos", "DateFormatInfo", Tags, Data, false);
            }
        }

        /// <summary>
        /// 최근 날짜 형식 정보를 Ini 파일에서 읽어온다.
        /// </summary>
        public bool LoadDateFormatInfos(List<string> dateFormats, ref int LocaleID)
        {
            string[] Tags = new string[] { "DateFormat", "LCID" };

            // When nothing is stored, this returns false and leaves both dateFormats and LocaleID
            // untouched.
            int nCount = IniManager.GetElementCount(PathManager.AppName, "DateFormatInfos", "DateFormatInfo", false);
            if (nCount == 0)
                return false;

            for (int i = 0; i < nCount; i++)
            {
                // Formats are appended to the caller's list, which is not cleared first. Each
                // element overwrites LocaleID, so it ends up holding the last element's value.
                // Convert.ToInt32 throws FormatException on a non-numeric LCID.
                List<string> Data = XmlToData(IniManager.GetElement(PathManager.AppName, "DateFormatInfos"
                                                                , "DateFormatInfo", i, false), Tags);

                if (Data != null)
                {
                    dateFormats.Add(Data[0]);
                    LocaleID = Convert.ToInt32(Data[1]);
                }
            }
            return true;
        }

        /// <summary>
        /// 최근 시간 형식 정보를 Ini 파일에 저장한다.
        /// </summary>
        /// <param name="timeFormats"></param>
        /// <param name="LocaleID"></param>
        public void SaveTimeFormatInfos(List<string> timeFormats, int LocaleID)
        {
            string[] Tags = new string[] { "TimeFormat", "LCID" };
            string[] Data = new string[2];

            // As with date formats, the group is cleared so the saved list replaces the previous
            // one, with one shared LocaleID for every element.
            IniManager.Clear(PathManager.AppName, "TimeFormatInfos", "TimeFormatInfo", false);

            foreach (string item in timeFormats)
            {
                Data[0] = item;
                Data[1] = LocaleID.ToString();
                IniManager.AddData(PathManager.AppName, "TimeFormatInfos", "TimeFormatInfo", Tags, Data, false);
            }
        }

        /// <summary>
        /// 최근 시간 형식 정보를 Ini 파일에서 읽어온다.
        /// </summary>
        public bool LoadTimeFormatInfos(List<string> timeFormats, ref int LocaleID)
        {
            string[] Tags = new string[] { "TimeFormat", "LCID" };

            // Uses the same scheme as LoadDateFormatInfos on the time-format group. It returns
            // false when the group is empty; otherwise it appends every element that reads back
            // and keeps the last LCID.
            int nCount = IniManager.GetElementCount(PathManager.AppName, "TimeFormatInfos", "TimeFormatInfo", false);
            if (nCount == 0)
                return false;

            for (int i = 0; i < nCount; i++)
            {
                List<string> Data = XmlToData(IniManager.GetElement(PathManager.AppName, "TimeFormatInfos"
                                                                , "TimeFormatInfo", i, false), Tags);

                if (Data != null)
                {
                    timeFormats.Add(Data[0]);
                    LocaleID = Convert.ToInt32(Data[1]);
                }
            }
            return true;
        }
    }
}
