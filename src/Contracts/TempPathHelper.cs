namespace Contracts
{
	/// <summary>
	/// Gives the folder that temporary files are written to.
	/// </summary>
	public class TempPathHelper
	{
		public static readonly TempPathHelper Instance = new TempPathHelper();

		private TempPathHelper()
		{
		}

		public string TempPath
		{
			// Asked of the system on each read; the singleton holds no state.
			get { return System.IO.Path.GetTempPath(); }
		}
	}
}
