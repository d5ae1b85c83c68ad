/*
 * A named, categorised statistic whose value is stored as a string, with a type tag that tells how
 * to read it. The Create overloads encode each kind in a fixed form: a TimeSpan as its tick count,
 * a DateTime through ToBinary, and numbers through ToString. Add later parses string_value
 * according to that tag and either sums or replaces it. internal_name and persisted carry no
 * DataMember, so the data contract does not serialize them.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class FileServerStatistic
	{
		[DataMember]
		public string name;
		[DataMember]
		public string category;
		[DataMember]
		public string string_value;
		[DataMember]
		public FileServerStatisticType type;

		public string internal_name;
		public bool persisted;

		public FileServerStatistic()
		{

		}

		public FileServerStatistic(string name, string internal_name, string category, object val, FileServerStatisticType type, bool persisted)
		{
			this.name = name;
			this.category = category;
			// Stores val.ToString() as given, so val must not be null. Unlike Create, this
			// constructor does not turn a TimeSpan or DateTime into ticks or binary form.
			this.string_value = val.ToString();
			this.type = type;
			this.internal_name = internal_name;
			this.persisted = persisted;
		}

		public static FileServerStatistic Create(string name, string internal_name, string category, TimeSpan value, bool persisted)
		{
			return new FileServerStatistic
			{
				name = name,
				internal_name = internal_name,
				category = category,
				string_value = value.Ticks.ToString(),
				type = FileServerStatisticType.TimeSpan,
				persisted = persisted
			};
		}
		public static FileServerStatistic Create(string name, string internal_name, string category, long value, bool persisted)
		{
			return new FileServerStatistic
			{
				name = name,
				internal_name = internal_name,
				category = category,
				string_value = value.ToString(),
				type = FileServerStatisticType.Long,
				persisted = persisted
			};
		}

		public static FileServerStatistic Create(string name, string internal_name, string category, double value, bool persisted)
		{
			return new FileServerStatistic
			{
				name = name,
				internal_name = internal_name,
				category = category,
				string_value = value.ToString(),
				type = FileServerStatisticType.Double,
				persisted = persisted
			};
		}

		public static FileServerStatistic Create(string name, string internal_name, string category, DateTime value, bool persisted)
		{
			return new FileServerStatistic
			{
				name = name,
				internal_name = internal_name,
				category = category,
				string_value = value.ToBinary().ToString(),
				type = FileServerStatisticType.DateTime,
				persisted = persisted
			};
		}

		public void Add(string to_add)
		{
			switch (type)
			{
				case FileServerStatisticType.Long:
				case FileServerStatisticType.Bytes:
					// Both strings must parse as long. For example, "5" plus "3" gives "8".
					string_value = (long.Parse(string_value) + long.Parse(to_add)).ToString();
					break;
				case FileServerStatisticType.Double:
					string_value = (double.Parse(string_value) + double.Parse(to_add)).ToString();
					break;
				case FileServerStatisticType.TimeSpan:
					// TimeSpan values are tick counts summed as doubles, so to_add must also be in
					// ticks.
					string_value = (double.Parse(string_value) + double.Parse(to_add)).ToString();
					break;
				case FileServerStatisticType.DateTime:
				case FileServerStatisticType.Age:
					// DateTime and Age replace the stored value instead of summing, so the last
					// value added wins.
					string_value = to_add;
					break;
				default:
					// Any other type, including an undefined enum value, throws.
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
