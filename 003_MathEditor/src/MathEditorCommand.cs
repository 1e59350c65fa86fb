/*
 * A framework command that also carries an action id, parameter-set id and dialog name for the
 * math editor.
 */
namespace MathEditor
{
    using Hnc.Controls;
    using Hnc.Frame;

    internal sealed class MathEditorCommand : Command
    {
        public int ActionId { get; set; }
        public int ParameterSetId { get; set; }
        public string DlgName { get; set; }

        public MathEditorCommand(string commandName)
            : base(commandName)
        {
        }
    }
}
