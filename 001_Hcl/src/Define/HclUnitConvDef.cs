/*
 * Converts points and twips to the HCL unit with fixed integer factors; the reverse twips
 * conversion truncates, e.g. 12 / 5 = 2.
 */
namespace Hcl.Define
{
	public static class HclUnitConvDef
	{
		public static int POINT_TO_HCLUNIT(int n)	{	return n * 100;	}
		public static int TWIPS_TO_HCLUNIT(int n)	{	return n * 5;	}
		public static int HCLUNIT_TO_TWIPS(int n) { return n / 5; }
	}
}
