namespace Hcl
{
	/// <summary>
	/// What a parameter actor's Modify answers: 1 when the user confirmed its dialog, else 0.
	/// </summary>
	public enum HclDialogResult
	{
		Cancel = 0,
		OK = 1,
	}
}
