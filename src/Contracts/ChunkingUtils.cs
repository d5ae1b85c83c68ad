/*
 * Provides one fixed chunk size, 65536, returned unchanged on every read.
 */
using ZetaLongPaths;

namespace Contracts
{
	public static class ChunkingUtils
	{
		public static int ChunkSize
		{
			get
			{
				return 65536;
			}
		}
	}
}
