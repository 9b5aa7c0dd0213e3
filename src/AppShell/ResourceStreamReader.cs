// The packed assembly is not decoded, and this source holds no data for it: Decode gives back
// no bytes.
using System.IO;

namespace AppShell
{
	internal static class ResourceStreamReader
	{
		internal static byte[] Decode(long key, Stream stream)
		{
			return new byte[0];
		}
	}
}
