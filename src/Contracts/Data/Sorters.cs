using System;
using System.Collections.Generic;

namespace Contracts.Data
{
	/// <summary>
	/// Sorts entity lists in place by the natural order of their names.
	/// </summary>
	public static class Sorters
	{
		/// <summary>
		/// One shared comparer serves every Sort call.
		/// </summary>
		private static readonly AlphanumComparatorFast _comparer = new AlphanumComparatorFast();

		public static void Sort(List<ProjectInfo> list)
		{
			Sort(list, p => p.name);
		}

		public static void Sort(List<ProjectFolder> list)
		{
			Sort(list, f => f.folder_name);
		}

		public static void Sort(List<TDProjectInfo> list)
		{
			Sort(list, p => p.name);
		}

		/// <summary>
		/// A null list is ignored. List.Sort is not stable, so items with equal names may change
		/// order.
		/// </summary>
		private static void Sort<T>(List<T> list, Func<T, string> name)
		{
			if (list != null)
				list.Sort((x, y) => _comparer.Compare(name(x), name(y)));
		}
	}
}
