/*
 * Binds command names to MathEditorAID action ids, and resolves an action id back to its command.
 * InitCommands calls Set once per name. Set only updates commands the engine's command manager
 * already returns for that name, so any unknown name is skipped silently. GetCommand then scans
 * every registered command for a matching ActionId.
 */
namespace MathEditor
{
    using Hnc.Controls;
    using Hnc.Frame;
    using Hnc.Office.Forms;
    using MathAppModule;
    using Hnc.Office.Dlg;

    internal sealed class MathEditorCommandManager : IAppCommandManager
    {
        public void InitCommands()
        {
            Set("EqFontColor", (int)MathEditorAID.HNCAID_MATH_TEXT_COLOR, 0);
            Set("EqZoomCombo", (int)MathEditorAID.HNCAID_MATH_ZOOM_RATIO, 0);
            Set("InsertOk", (int)MathEditorAID.HNCAID_MATH_EXIT, 0);
            Set("EqHelp", (int)MathEditorAID.HNCAID_MATH_HELPER, 0);

            //输入法
            Set("", (int)MathEditorAID.HNCAID_MATH_INPUT_CODE_TABLE, 0);

            Set("Bold", (int)MathEditorAID.HNCAID_MATH_CHAR_SHAPE_BOLD, 0);
            Set("Italic", (int)MathEditorAID.HNCAID_MATH_CHAR_SHAPE_ITALIC, 0);
            Set("StrikeOut", (int)MathEditorAID.HNCAID_MATH_CHAR_SHAPE_STRIKEOUT, 0);
            Set("Underline", (int)MathEditorAID.HNCAID_MATH_CHAR_SHAPE_UNDERLINE, 0);

            Set("ParaLeft", (int)MathEditorAID.HNCAID_MATH_PARA_SHAPE_ALIGN_LEFT, 0);
            Set("ParaCenter", (int)MathEditorAID.HNCAID_MATH_PARA_SHAPE_ALIGN_CENTER, 0);
            Set("ParaRight", (int)MathEditorAID.HNCAID_MATH_PARA_SHAPE_ALIGN_RIGHT, 0);

            // Each line-spacing preset name maps to the constant of the same suffix, for example
            // "LineSpacing115" to HNCAID_MATH_LINE_SPACING_115.
            Set("LineSpacing115", (int)MathEditorAID.HNCAID_MATH_LINE_SPACING_115, 0);
            Set("LineSpacing15", (int)MathEditorAID.HNCAID_MATH_LINE_SPACING_15, 0);
            Set("LineSpacing1", (int)MathEditorAID.HNCAID_MATH_LINE_SPACING_1, 0);
            Set("LineSpacing25", (int)MathEditorAID.HNCAID_MATH_LINE_SPACING_25, 0);
            Set("LineSpacing2", (int)MathEditorAID.HNCAID_MATH_LINE_SPACING_2, 0);
            Set("LineSpacing3", (int)MathEditorAID.HNCAID_MATH_LINE_SPACING_3, 0);
            // This is the only registration that passes a dialog name, naming the class
            // LineSpacingOptionDlg.
            Set("LineSpacingOptionDlg", (int)MathEditorAID.HNCAID_MATH_LINE_SPACING_OPTION, 0, "LineSpacingOptionDlg");
            Set("LineSpacingBack", (int)MathEditorAID.HNCAID_MATH_LINE_SPACING_BACK, 0);
            Set("LineSpacingFront", (int)MathEditorAID.HNCAID_MATH_LINE_SPACING_FRONT, 0);

            // Each equation category is registered twice: the "UI" name receives the toolbar _UI
            // id, and the plain name receives the menu id.
            Set("EquationAccentUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_ACCENT_UI, 0);
            Set("EquationAccent", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_ACCENT, 0);
            Set("EquationDefaultUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_DEFAULT_UI, 0);
            Set("EquationDefault", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_DEFAULT, 0);
            Set("EquationFractionUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_FRACTION_UI, 0);
            Set("EquationFraction", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_FRACTION, 0);
            Set("EquationFunctionUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_FUNCTION_UI, 0);
            Set("EquationFunction", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_FUNCTION, 0);
            Set("EquationIntegralUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_INTEGRAL_UI, 0);
            Set("EquationIntegral", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_INTEGRAL, 0);
            Set("EquationLargeOperatorUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_LARGEOPERATOR_UI, 0);
            Set("EquationLargeOperator", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_LARGEOPERATOR, 0);
            Set("EquationLimitAndLog", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_LIMITANDLOG_UI, 0);
            Set("EquationLimitLog", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_LIMITANDLOG, 0);
            Set("EquationMatrixUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_MATRIX_UI, 0);
            Set("EquationMatrix", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_MATRIX, 0);
            Set("EquationOperatorUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_OPERATOR_UI, 0);
            Set("EquationOperator", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_OPERATOR, 0);
            Set("EquationParenthesisUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_PARENTHESIS_UI, 0);
            Set("EquationParenthesis", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_PARENTHESIS, 0);
            Set("EquationRadicalUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_RADICAL_UI, 0);
            Set("EquationRadical", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_RADICAL, 0);
            Set("EquationScriptUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_SCRIPT_UI, 0);
            Set("EquationScript", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_SCRIPT, 0);
            Set("EquationSymbolUI", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_SYMBOL_UI, 0);
            Set("EquationSymbol", (int)MathEditorAID.HNCAID_MATH_INSERT_EQUATION_SYMBOL, 0);
        }

        public void InitDelayCommands()
        {

        }

        /// <summary>
        /// A linear scan of all commands that returns the first one whose ActionId matches,
        /// skipping null entries. The result is null when nothing matches.
        /// </summary>
        public Command GetCommand(int actionID)
        {
            foreach (MathEditorCommand cmd in MathEditorApp.Instance.Engine.CommandManager.Commands.Values)
            {
                if (null != cmd) 
                {
                    if (cmd.ActionId == actionID)
                    {
                        return cmd;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks the command up by name and, when it exists, overwrites its ActionId and DlgName.
        /// The parameterSetId argument is not applied to the command.
        /// </summary>
        private static void Set(string commandName, int actionId = -1, int parameterSetId = 0, string dlgName = null)
        {
            MathEditorCommand cmd = MathEditorApp.Instance.Engine.CommandManager.GetCommand(commandName) as MathEditorCommand;
            if (cmd != null)
            {
                cmd.ActionId = actionId;
                cmd.DlgName = dlgName;
            }
        }
    }
}
