/*
 * Holds the actors for dialog commands, toolbar widgets and line spacing. MathEditorDlgActor
 * creates a ParameterSetDlg by name on first Init. Its OnPopup loads a parameter set into the
 * dialog, lets subclasses adjust it through OnUpdateDlgSet, shows it, and on OK hands the result
 * to OnUpdateEngineSet. LineSpacingOptionDlgActor uses these two hooks to translate between engine
 * line spacing values and dialog items. The other actors forward combo, color and font widget
 * events to the app proxy; those that subclass MathEditorActor still get its immediate update
 * after a true result.
 */
using Hnc.Controls;
using Hnc.Office.Dlg;
using System.Reflection;
using HncParameterSetModule;
using static Hnc.Controls.Views.FrameWindow;
using Hnc.Controls.Manager;
using Hnc.Office.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Controls.Manager;
using Hnc.Controls.Widgets;
using System;

namespace MathEditor.Actor
{
    internal abstract class MathEditorDlgActor : IActor
    {
        #region constructor
        protected MathEditorDlgActor()
        {
            this.IsInit = false;
            this.Dlg = null;
            this.ActionId = -1;
            this.SetId = -1;
            this.IsModeless = false;
        }
        #endregion

        #region Properity
        private bool m_bInit;
        private int m_nActionId;
        private int m_nSetId;
        private ParameterSetDlg m_dlg;
        private IParameterSetConverter m_IParamSetConverter;
        private bool isModeless = false;
        /// <summary>
        /// Refers to the set given to the last OnPopup call. When a converter is present, OnPopup
        /// disposes that same object after converting it.
        /// </summary>
        private HncParameterSet m_parameterSet;

        protected bool IsInit
        {
            get { return m_bInit; }
            set { m_bInit = value; }
        }

        protected int ActionId
        {
            get { return m_nActionId; }
            set { m_nActionId = value; }
        }

        protected int SetId
        {
            get { return m_nSetId; }
            set { m_nSetId = value; }
        }

        protected ParameterSetDlg Dlg
        {
            get { return m_dlg; }
            set { m_dlg = value; }
        }
        protected IParameterSetConverter ParameterSetConverter
        {
            get { return m_IParamSetConverter; }
            set { m_IParamSetConverter = value; }
        }

        protected bool IsModeless
        {
            get { return isModeless; }
            set 
            {
                isModeless = value;
                // Setting true replaces Dlg with the result of registering the current Dlg as
                // modeless, cast to ParameterSetDlg. It must therefore be set after the dialog
                // exists; setting false registers nothing.
                if (true == value)
                {
                    this.Dlg = MathEditorApp.Instance.Engine.ControlEngine.DlgManager.RegisterModeless(this.Dlg) as ParameterSetDlg;
                }
            }
        }

        protected HncParameterSet EngineSet
        {
            get { return m_parameterSet; }
            set { m_parameterSet = value; }
        }
       
        #endregion

        #region IActor
        public virtual bool Run(RunEventArgs args)
        {
            // Same checks as MathEditorActor.Run: a null command stops here, and any command that
            // is not a MathEditorCommand reaches Init as null and is rejected.
            if (args.Command == null && !(args.Command is MathEditorCommand))
            {
                return false;
            }

            if (!this.Init(args.Command as MathEditorCommand))
            {
                return false;
            }

            bool bRet = this.OnRun(args);
            if (bRet)
            {
                MathEditorApp.UpdaterManager.Update((uint)FrameWindow.UPDATE_FLAGS.UPDATE_FLAG_UPDATEOBJECT, FrameWindow.UpdatePriority.UP_IMMEDIATE);
            }
            return bRet;
        }
        public void Dispose()
        {

        }
        #endregion

        #region
        public bool Init(MathEditorCommand command)
        {
            if (command == null)
            {
                return false;
            }

            return this.OnInit(command);
        }

        protected virtual bool OnInit(MathEditorCommand command)
        {
            // The first command fixes ActionId, SetId and the dialog instance. Later calls return
            // true at once and keep all three.
            if (this.IsInit)
            {
                return true;
            }

            this.ActionId = command.ActionId;
            this.SetId = command.ParameterSetId;

            // The dialog type is looked up by the command's DlgName in this assembly and built
            // with the control engine. If no type matches, Dlg stays null and OnPopup returns 0.
            this.Dlg = this.DlgCreate(MathEditorApp.Instance.Engine.ControlEngine,
                Assembly.GetExecutingAssembly(),
                command.DlgName);
            this.IsInit = true;
            return true;
        }

        /// <summary>
        /// Matches types by simple Name, so namespaces are ignored. The first type in GetTypes
        /// order that has this name and builds a ParameterSetDlg is returned, otherwise null.
        /// </summary>
        protected ParameterSetDlg DlgCreate(Engine engine, Assembly assembly, string dlgName)
        {
            if (assembly == null)
            {
                return null;
            }

            // Create
            foreach (System.Type type in assembly.GetTypes())
            {
                if (type.Name != dlgName)
                {
                    continue;
                }

                // Activator.CreateInstance needs a constructor taking the engine. A matching type
                // without one throws instead of being skipped.
                object dlg = System.Activator.CreateInstance(type, engine);

                // A same-named type that is not a ParameterSetDlg is dropped, and the scan goes on
                // to later types.
                if (!(dlg is ParameterSetDlg))
                {
                    dlg = null;
                    continue;
                }

                return dlg as ParameterSetDlg;
            }

            return null;
        }

        /// <summary>
        /// Always starts from a new empty set, so OnPopup treats it as input and writes results
        /// back. A modeless dialog returns 0, so Run reports false and skips the update.
        /// </summary>
        protected virtual bool OnRun(RunEventArgs args)
        {
            HncParameterSet engineSet = new HncParameterSet(0);
            return this.OnPopup(ref engineSet) == 1;
        }

        /// <param name="engineSet">Initial Data</param>
        /// <returns>0:cancel 1:OK</returns>
        protected virtual int OnPopup(ref HncParameterSet engineSet)
        {
            // Without a dialog there is nothing to show, and the result is reported as cancel.
            if (this.Dlg == null)
            {
                return 0;
            }

            bool hasSet = true;
            if (engineSet == null)
            {
                hasSet = false;
            }

            // Stored before loading, so EngineSet refers to the object the caller passed in.
            this.EngineSet = engineSet;

            // Load
            if (hasSet)
            {
                // Without a converter, the dialog works on the caller's set itself. With one, the
                // dialog gets a converted set, the caller's set is disposed and its ref becomes
                // null, so after a cancel the caller holds null.
                if (this.ParameterSetConverter == null)
                {
                    this.Dlg.Set = engineSet;
                }
                else
                {
                    this.Dlg.Set = this.ParameterSetConverter.ToDlgSet(engineSet);
                    if (null != engineSet)
                    {
                        engineSet.Dispose();
                        engineSet = null;
                    }
                }
            }
            else
            {
                // A null input still gives the dialog an empty set, but the result is never handed
                // back or passed to OnUpdateEngineSet.
                this.Dlg.Set = new HncParameterSet(0);
            }
            // Subclasses fill or adjust the dialog's set here, after loading and before the dialog
            // is shown.
            this.OnUpdateDlgSet(this.Dlg.Set);

            // popup
            int nRet = 0;
            // Modeless dialogs are shown and left open. The result stays 0, and neither the
            // converter nor the dialog is released here.
            if (IsModeless)
            {
                this.Dlg.Show();
            }
            else
            {
                // Only an explicit true from ShowDialog counts as OK; false or null leave the
                // result at 0.
                bool? bRet = this.Dlg.ShowDialog();
                if (bRet != null)
                {
                    if (bRet == true)
                    {
                        nRet = 1;
                        if (hasSet)
                        {
                            if (this.ParameterSetConverter == null)
                            {
                                // The dialog's own set object is handed back through the ref.
                                // Dlg.Set is cleared so the dialog no longer references it when
                                // disposed below.
                                engineSet = this.Dlg.Set;
                                this.Dlg.Set = null;
                            }
                            else
                            {
                                engineSet = this.ParameterSetConverter.ToEngineSet(this.Dlg.Set);
                            }
                            // OnUpdateEngineSet sees the result only on OK, and only when a set
                            // was passed in.
                            this.OnUpdateEngineSet(engineSet);
                        }
                    }
                }
                // Runs after every modal result, OK or not, so a converter must be assigned again
                // before the next popup if one is wanted.
                this.ParameterSetConverter = null;
                this.Dlg.Dispose();
            }
            return nRet;
        }

        protected virtual void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
        }

        protected virtual void OnUpdateEngineSet(HncParameterSet engineSet)
        {
        }
        #endregion

        /// <summary>
        /// Replaces the popup with a help call. It builds the app's resource folder path, opens the
        /// equation help page, and always returns true, so Run issues the update.
        /// </summary>
        private class EqHelpActor : MathEditorDlgActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                string appName = MathEditorApp.Instance.AppName;
                string helpIni = "/insert/equation/equation.htm";
                // string.Format puts ExeDir directly before Resource, so the path is well formed
                // only if ExeDir ends with a separator. For app name X the result is ExeDir
                // followed by Resource\X\.
                string skinCfgPath = string.Format("{0}Resource\\{1}\\",PathManager.ExeDir,appName);
                HelpUtil.DoDlgHelp(
                    MathEditorApp.Instance.Engine.ControlEngine,
                    helpIni,
                    appName,
                    skinCfgPath
                    );
                return true;
            }
        }
    }


    /// <summary>
    /// Sends ActionId and closes the frame only if the command was accepted. On false the frame
    /// stays open and Run skips the update.
    /// </summary>
    internal class InsertOkActor : MathEditorActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            bool bRet = MathEditorApp.Instance.AppProxy.SendCommandMessage(this.ActionId);
            if (bRet == true)
            {
                MathEditorApp.Instance.Frame.ExitFrame();
            }
            return bRet;
        }
    }

    internal class FontNameComboActor : MathEditorActor
    {
        #region
        /// <summary>
        /// Only validates the event: returns true when the sender is a FontNameCombo with a
        /// selected item and a BindTag. It sends nothing itself, so its effect is the update in the
        /// base Run.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            FontNameCombo widget = args.Sender as FontNameCombo;
            if (widget == null)
            {
                return false;
            }

            if (widget.SelectedItem == null)
            {
                return false;
            }

            FontData data = widget.SelectedItem;
            if (data == null || widget.BindTag == null)
            {
                return false;
            }

            return true;
        }
        #endregion
    }

    internal class FontSizeComboActor : MathEditorActor
    {
        #region

        /// <summary>
        /// Every command type (selection change, key up or any other) passes the spinner's current
        /// value to OnSelFontSizeCombo. Focus then returns to the main view, and the result is
        /// always true once the sender is a SpinCombo.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            SpinCombo widget = args.Sender as SpinCombo;
            if (widget == null)
            {
                return false;
            }

            double fontsize = widget.Cur;
            if (args.CommandType == CommandType.COMMAND_SELCHANGE)
            {
                MathEditorApp.Instance.AppProxy.OnSelFontSizeCombo(fontsize);

            }
            else if (args.CommandType == CommandType.COMMAND_KEYUP)  // Enter
            {
                MathEditorApp.Instance.AppProxy.OnSelFontSizeCombo(fontsize);
            }
            else
            {
                MathEditorApp.Instance.AppProxy.OnSelFontSizeCombo(fontsize);
            }

            MathEditorApp.Instance.AppProxy.SetFocusMainView();

            return true;
        }


        #endregion
    }

    internal class EqFontColorListActor : MathEditorActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            ColorPicker widget = args.Sender as ColorPicker;
            if (widget == null)
            {
                return false;
            }

            // Applies the picked color's ARGB value, records the color in the recent list for this
            // app, then refreshes the frame window.
            MathEditorApp.Instance.AppProxy.OnTextColorChanged(widget.CurrentColor.Argb);
            // The recent list key is the widget Id, or the command name when the Id is empty.
            string sRecentId = widget.Id;
            if (sRecentId.Length == 0)
            {
                sRecentId = widget.CommandRef.Name;
            }

            MathEditorApp.Instance.RecentManager.AddColor(MathEditorApp.Instance.Engine.ControlEngine.PathManager.AppName,
                     widget.CurrentColor, 10, sRecentId);

            MathEditorApp.Instance.Frame.frameWindow.Update(1);
            return true;
        }
    }
    /// <summary>
    /// Base for editable combos that restores earlier text when the action fails. It implements
    /// IActor directly, so there is no Init and no automatic update.
    /// </summary>
    internal abstract class EqEditableComboActor : IActor
    {
        public enum TestEvent
        {
            click,
            enter,
            killfocus
        }

        public virtual bool Run(RunEventArgs args)
        {
			// te is fixed to enter, so Run always calls OnRun.
			TestEvent te = TestEvent.enter;
            bool bRet;
            switch (te)
            {
                case TestEvent.click:
                case TestEvent.enter:
                    bRet = this.OnRun(args);
                    break;
                case TestEvent.killfocus:
                    bRet = false;
                    break;
                default:
                    return false;
            }

            // On failure the combo text is reset to GetPrevItem, which is empty unless a subclass
            // overrides it.
            if (bRet == false)
            {
                ITextEditable comboWdt = args.Sender as ITextEditable;
                comboWdt.Text = this.GetPrevItem();
            }

            return bRet;
        }

        protected virtual bool OnRun(RunEventArgs args)
        {
            return true;
        }

        protected virtual string GetPrevItem()
        {
            return "";
        }


        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Passes the sender to OnRun only if it is a Combo, returning false otherwise. Like
    /// EqEditableComboActor, it has no Init and no update after success.
    /// </summary>
    internal abstract class MathEditorComboActor : IActor
    {
        public virtual bool Run(RunEventArgs args)
        {
			Combo comboWdt = args.Sender as Combo;
            if (comboWdt == null)
            {
                return false;
            }

            bool bRet = this.OnRun(comboWdt);

            return bRet;
        }

        protected virtual bool OnRun(Combo combo)
        {
            return true;
        }


        public void Dispose()
        {
        }
    }

    internal class EqZoomComboActor : MathEditorComboActor
    {
        protected override bool OnRun(Combo combo)
        {
            // The zoom choice is passed as the combo's selected index rather than its text, and
            // the proxy's result is returned unchanged.
            return MathEditorApp.Instance.AppProxy.OnSelZoomRatioCombo(combo.SelectedIndex);
        }
    }

    /// <summary>
    /// These line spacing actors add nothing, so each behaves like MathEditorActor: Run sends the
    /// command's ActionId and updates on success.
    /// </summary>
    internal class LineSpacing115Actor : MathEditorActor
    {
    }

    internal class LineSpacing15Actor : MathEditorActor
    {
    }

    internal class LineSpacing1Actor : MathEditorActor
    {
    }

    internal class LineSpacing25Actor : MathEditorActor
    {
    }

    internal class LineSpacing2Actor : MathEditorActor
    {
    }

    internal class LineSpacing3Actor : MathEditorActor
    {
    }

    internal class LineSpacingBackActor : MathEditorActor
    {
    }

    internal class LineSpacingFrontActor : MathEditorActor
    {
    }

    /// <summary>
    /// Translates between the engine's line spacing values and dialog items 0 to 3. Item 0 comes
    /// from height, item 1 from descent, item 2 holds the spacing kind, and item 3 holds the twips
    /// value.
    /// </summary>
    class LineSpacingOptionDlgActor : MathEditorDlgActor
    {
        /// <summary>
        /// Item 2 stores these as ints 0 to 4, in declaration order.
        /// </summary>
        public enum lineSpacingID
        {
            LINESPACING_EXACT, //固定值
            LINESPACING_MULTIPLE,//多倍行距
            LINESPACING_1,//单倍行距
            LINESPACING_15,//1.5倍行距
            LINESPACING_2
        };

        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // Get
            sbyte mode = 0;
            short twips = 0;
            short height = 0;
            short descent = 0;
            // Fills all four values from the engine. Only modes 0 and 2 are translated into a
            // spacing kind below.
            MathEditorApp.Instance.AppProxy.GetLineSpacing(ref mode, ref twips, ref height, ref descent);

            int min = (int)height;
            int lineSpacingMax = (int)descent;
            int level = -1;
            int exactVal = -1;
            exactVal = twips;

            // Init
            dlgSet.SetInt(0, 5, min);
            dlgSet.SetInt(1, 5, lineSpacingMax);

            level = mode;
            // In mode 0, twips divided by 240 picks a preset. For example, 360 gives 1.5, which
            // sets LINESPACING_15 with value 0; 300 gives 1.25, which sets LINESPACING_MULTIPLE
            // with value 300.
            if (level == 0)
            {
                double temp = (double)exactVal / 240.0;
                if (temp == 1.0)
                {
                    dlgSet.SetInt(2, 5, (int)lineSpacingID.LINESPACING_1);
                    dlgSet.SetInt(3, 5, 0);
                }
                else if (temp == 1.5)
                {
                    dlgSet.SetInt(2, 5, (int)lineSpacingID.LINESPACING_15);
                    dlgSet.SetInt(3, 5, 0);
                }
                else if (temp == 2.0)
                {
                    dlgSet.SetInt(2, 5, (int)lineSpacingID.LINESPACING_2);
                    dlgSet.SetInt(3, 5, 0);
                }
                else
                {
                    dlgSet.SetInt(2, 5, (int)lineSpacingID.LINESPACING_MULTIPLE);
                    dlgSet.SetInt(3, 5, exactVal);
                }
            }
            else if (level == 2)
            {
                // Mode 2 maps to EXACT and keeps the twips value. Any mode other than 0 or 2
                // leaves items 2 and 3 unset.
                dlgSet.SetInt(2, 5, (int)lineSpacingID.LINESPACING_EXACT);
                dlgSet.SetInt(3, 5, exactVal);
            }

            // Overrides everything set above: if the engine reports a mode of -1 or twips of -1,
            // both items are marked -1.
            if (level == -1 || exactVal == -1)
            {
                dlgSet.SetInt(2, 5, -1);
                dlgSet.SetInt(3, 5, -1);
            }
        }

        /// <summary>
        /// Called only after OK. Items missing from the set leave twips, height and descent at -1
        /// and mode at 0 when they reach SetLineSpacing.
        /// </summary>
        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            // Get
            sbyte mode = 0;
            short twips = -1;
            short height = -1;
            short descent = -1;

            // Kind and value are read only as a pair. EXACT maps to mode 2; every other kind,
            // including an unknown one, maps to mode 0, and item 3 is passed as twips whatever the
            // kind.
            if (engineSet.ItemExist(2) && engineSet.ItemExist(3))
            {
                int level = engineSet.GetInt(2);
                // The cast to short keeps only the low 16 bits, so values above 32767 wrap.
                twips = (short)engineSet.GetInt(3);
                if (level == (int)lineSpacingID.LINESPACING_EXACT)//固定值
                {
                    mode = 2;
                }
                else if (level == (int)lineSpacingID.LINESPACING_MULTIPLE)//多倍行距
                {
                    mode = 0;
                }
                else if (level == (int)lineSpacingID.LINESPACING_1)//单倍行距
                {
                    mode = 0;
                }
                else if (level == (int)lineSpacingID.LINESPACING_15)//1.5倍行距
                {
                    mode = 0;
                }
                else if (level == (int)lineSpacingID.LINESPACING_2)//2倍行距
                {
                    mode = 0;
                }
            }

            if (engineSet.ItemExist(0))
            {
                int nMin = engineSet.GetInt(0);
                // Items 0 and 1 are divided by 20 with integer truncation before being sent; for
                // example, 390 becomes 19.
                height = (short)(nMin / 20);
            }
            if (engineSet.ItemExist(1))
            {
                int nMax = engineSet.GetInt(1);
                descent = (short)(nMax / 20);
            }

            MathEditorApp.Instance.AppProxy.SetLineSpacing(mode, twips, height, descent);
        }
    }
}
