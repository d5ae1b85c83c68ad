/*
 * Adds a key only when it is absent, or replaces its entry when overwrite_value is set, and
 * reports a refused duplicate to error_logger. Returns false for a null dictionary or a refused
 * key.
 */
using System.Collections.Generic;

namespace Contracts
{
	public static class DictionaryHelper
	{
		public static bool TryAdd<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, TValue value, bool overwrite_value = false, System.Action<TKey, TValue> error_logger = null)
		{
			if (source == null)
			{
				return false;
			}

			if (source.ContainsKey(key) && !overwrite_value)
			{
				if (error_logger != null)
				{
					error_logger(key, value);
				}

				return false;
			}
			else if (source.ContainsKey(key) && overwrite_value)
			{
				source.Remove(key);
			}

			source.Add(key, value);

			return true;
		}
	}
}
