/*
 * Makes every command the engine creates a MathEditorCommand.
 */
namespace MathEditor
{
    using Hnc.Controls;
    using Hnc.Frame;

    internal sealed class MathEditorCommandFactory : ICommandFactory
    {
        public Command Create(string commandName)
        {
            return new MathEditorCommand(commandName);
        }
    }
}
