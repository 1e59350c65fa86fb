/*
 * Declares form-control insert actors, a property actor and a code actor. Each is an empty
 * subclass of HclParamActor that adds no members, so all behaviour comes from the base class.
 */
using Hnc.Office.Dlg;
using HclAppModule;
using HncParameterSetModule;
using HclResModule;

using Hcl.Dialog;

namespace Hcl.Actor.Insert
{
    class InsertFormButtonActor : HclParamActor
    {
    }

    class InsertFormCommandButtonActor : HclParamActor
    {
    }

    class InsertFormCheckActor : HclParamActor
    {
    }

    class InsertFormRadioActor : HclParamActor
    {
    }

    class InsertFormComboActor : HclParamActor
    {
    }

    class InsertFormListActor : HclParamActor
    {
    }

    class InsertFormScrollActor : HclParamActor
    {
    }

    class InsertFormSpinActor : HclParamActor
    {
    }

    class InsertFormLabelActor : HclParamActor
    {
    }

    class InsertFormGroupBoxActor : HclParamActor
    {
    }

    class FormObjectPropertyDlgActor : HclParamActor
    {
    }

    class CodeDlgActor : HclParamActor
    {
    }
}
