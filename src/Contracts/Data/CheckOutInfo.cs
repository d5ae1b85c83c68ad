/*
 * Holds one checkout as a serializable record: who holds it, when, and from which machine. Clone
 * makes a shallow copy, so the clone shares the same EntityID instance.
 */
using Contracts.Expressions.Properties;
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class CheckOutInfo : ICloneable, IComparable
	{
		[DataMember]
		public string checkout_user_name;
		[DataMember, PropertyExpression("Contact", ReturnAs = typeof(ContactInfo)), PropertyExpression("User", ReturnAs = typeof(ContactInfo))]
		public EntityID checkout_user_id;
		[DataMember, PropertyExpression("Time")]
		public System.DateTime checkout_time;
		[DataMember]
		public string machine_id;

		public object Clone()
		{
			return new CheckOutInfo()
			{
				checkout_time = checkout_time,
				checkout_user_id = checkout_user_id,
				checkout_user_name = checkout_user_name,
				machine_id = machine_id,
			};
		}

		public int CompareTo(object obj)
		{
			CheckOutInfo other = obj as CheckOutInfo;

			if (other == null)
				return 1;

			// Time and machine are ignored here. The same user id, matched by ID and ServerGUID,
			// gives 0 and anything else gives 1, so the result only tells equal from unequal.
			if (other.checkout_user_id == checkout_user_id)
				return 0;
			else
				return 1;
		}
	}
}
