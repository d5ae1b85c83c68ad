namespace Contracts
{
	/// <summary>
	/// This is a wrapper class to indicate a function's success or lack of.
	/// </summary>
	public class InternalResponse<T>
	{
		public bool Success { get; }

		public T Data { get; }

		/// <summary>
		/// Data is kept even on failure, so callers must check Success rather than Data.
		/// </summary>
		public InternalResponse(T data, bool success)
		{
			Success = success;
			Data = data;
		}

		public static InternalResponse<T> CreateSuccessResponse(T data)
		{
			return new InternalResponse<T>(data, true);
		}

        public static InternalResponse<T> CreateFailureResponse(T data)
        {
            return new InternalResponse<T>(data, false);
        }
    }
}
