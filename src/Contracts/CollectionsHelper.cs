/*
 * Extension test that treats a null sequence the same as one with no elements.
 */
using System.Collections.Generic;
using System.Linq;

namespace Contracts
{
	public static class CollectionsHelper
	{
		public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
		{
			if (source == null)
			{
				return true;
			}

			// Any stops at the first element.
			return !source.Any();
		}
	}
}
