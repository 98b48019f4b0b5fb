/*
 * Holds the six allowed authorization scope strings, each made of space-separated letters.
 */
namespace Welnevel.Ted.Common.Models
{
    public static class DocGeodesistAuthorizationScopesDTO
    {
        public static string[] Values = new string[] {"a", "a b", "a b c", "b", "b c", "c"};
    }
}
