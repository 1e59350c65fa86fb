namespace Hcl.Common
{
	/// <summary>
	/// The sign of a comparison's result: less, equal or greater.
	/// </summary>
	public enum CmpSign
	{
		Less = -1,
		Equal = 0,
		Greater = 1,
	}
}
