/*
 * Configures a filter dialog actor. The converter pairs six dialog items with engine ids 16385
 * through 16390, OnUpdateDlgSet zeroes dialog items 0, 4 and 5, and OnUpdateEngineSet derives
 * engine item 16391 from items 16385 and 16390.
 */
using Hnc.Office.Dlg;
using HncParameterSetModule;
using System.Runtime.InteropServices;

namespace Hcl.Actor.Data
{
    [ComVisible(false)]
    class AdvancedDataFilterDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            var set = new ParameterSetConverter(0, SetId);
            set.Add(0, 5, 16385, 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(1, 1, 16388, 1, true, ParameterSetConverter.ConvertDir.Both);
            set.Add(2, 1, 16389, 1, true, ParameterSetConverter.ConvertDir.Both);
            set.Add(3, 1, 16390, 1, true, ParameterSetConverter.ConvertDir.Both);
            set.Add(4, 5, 16386, 5, false, ParameterSetConverter.ConvertDir.Both);
            set.Add(5, 5, 16387, 5, false, ParameterSetConverter.ConvertDir.Both);

            return set;
        }

        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // Dlg의 초기화 중에는 검색 범위에 따라 필터 범위와 주소창 상태를 결정할 수 없다.
            // (필터를 만들어서 테이블 범위가 변경되었는지 판단해야하는데 아직 필터가 생성되지 않았다.)
            dlgSet.SetInt(0, 5, 0);
            dlgSet.SetInt(4, 5, 0);
            dlgSet.SetInt(5, 5, 0);
        }

        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            // Item 16391 becomes 1 only when 16385 equals 1 and 16390 holds non-whitespace text:
            // 16385=1 with "A1:B2" gives 1, 16385=1 with "  " gives 0, and 16385=0 gives 0
            // whatever the text.
            var cfg = !string.IsNullOrWhiteSpace(engineSet.GetString(16390));
            engineSet.SetUInt(16391
                , 5
                , engineSet.GetUInt(16385) == 1 ? (cfg ? 1.ToUInt() : 0.ToUInt()) : 0.ToUInt());
        }
    }
}
