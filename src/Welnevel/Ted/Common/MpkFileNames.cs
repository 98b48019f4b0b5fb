/*
 * Provides the shared file names of the referentials and editables .mpk packages.
 */
namespace Welnevel.Ted.Common
{
	public static class MpkFileNames
	{
		public static string Referentials = "referentials.mpk";

		public static string Editables = "editables.mpk";
	}
}
