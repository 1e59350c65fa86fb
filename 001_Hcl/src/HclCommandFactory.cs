namespace Hcl {
	using Hnc.Frame;
	using Hnc.Controls;

	// Factory method로 도형 수식 command 반환
	internal sealed class HclCommandFactory : ICommandFactory {
		/// <summary>
		/// Every command name yields a new HclCommand with default ids.
		/// </summary>
		public Command Create(string commandName) {
			return new HclCommand(commandName);
		}
	}
}
