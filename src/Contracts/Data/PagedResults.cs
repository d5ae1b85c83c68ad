using System.Collections.Generic;

namespace Contracts.Data
{
	/// <summary>
	/// Items is null until assigned, and PageCount is set separately.
	/// </summary>
	public class PagedResults<T>
	{
		public List<T> Items { get; set; }

		public int PageCount { get; set; } // how many pages this equated to when split into PageSubset chunks
	}
}
