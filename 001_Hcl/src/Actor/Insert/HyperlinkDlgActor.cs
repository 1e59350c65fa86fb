/*
 * Maps ten hyperlink dialog items to engine items in both directions. The edit actor inherits that
 * mapping unchanged, and the open and remove actors add nothing to HclParamActor.
 */
using System;
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Dialog;
using Hnc.Office.Dlg;
using HclAppModule;
using HncParameterSetModule;
using HclResModule;

using Hcl.Dialog;

namespace Hcl.Actor.Insert
{
    internal class HyperlinkDlgActor : HclDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter psc = new ParameterSetConverter(0, SetId);
            // Dialog indexes 0 to 9 map to engine items out of numeric order (item 1 to 0x4004,
            // item 6 to 0x4002), and each pair keeps the same type code on both sides.
            psc.Add(0, 0x0005, 0x4001, 0x0005, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(1, 0x0001, 0x4004, 0x0001, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(2, 0x0006, 0x4005, 0x0006, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(3, 0x0001, 0x4003, 0x0001, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(4, 0x0001, 0x4012, 0x0001, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(5, 0x0006, 0x4013, 0x0006, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(6, 0x0001, 0x4002, 0x0001, false, ParameterSetConverter.ConvertDir.Both);
            psc.Add(7, 0x8001, 0x4006, 0x8001, false, ParameterSetConverter.ConvertDir.Both); //NamedRange
            psc.Add(8, 0x8001, 0x4007, 0x8001, false, ParameterSetConverter.ConvertDir.Both); //NamedPos
            psc.Add(9, 0x8001, 0x4008, 0x8001, false, ParameterSetConverter.ConvertDir.Both); //NamedPos Range

            return psc;
        }
    }

    /// <summary>
    /// Inherits the full converter, so editing uses the same item layout as inserting.
    /// </summary>
    class HyperlinkEditDlgActor : HyperlinkDlgActor
    {
    }

    class HyperlinkOpenActor : HclParamActor
    {
    }

    class HyperlinkRemoveActor : HclParamActor
    {
    }
}
