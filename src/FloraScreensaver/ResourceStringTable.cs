// The program's own hidden strings are not decoded, and this source holds no data for them:
// every lookup answers an empty string.
namespace FloraScreensaver
{
    public static class ResourceStringTable
    {
        public static string ReadLengthPrefixedString(int offset)
        {
            return string.Empty;
        }
    }
}
