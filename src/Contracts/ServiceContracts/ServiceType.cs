using System.Reflection;

namespace Contracts.ServiceContracts
{
	/// <summary>
	/// The values are set explicitly, so reordering members renumbers nothing. A new member needs
	/// an unused number such as 6, because C# silently accepts a duplicate and makes two names
	/// equal.
	/// </summary>
	[Obfuscation(Exclude = true)]
	public enum ServiceType
	{
        /// <summary>
        /// Connection used for direct client to FSS comms
        /// </summary>
		ClientFSService = 0,
        /// <summary>
        /// Connection to the main server via the IServer interface
        /// </summary>
		MasterService = 1,
        /// <summary>
        /// Connection to a client FRSs node serivce (for check-ins only) via the IUpstreamServer interface
        /// </summary>
        FRSNodeService = 2,
        /// <summary>
        /// Connection to a client FRSs node service via the IIntroServer interface
        /// </summary>
        IntroService = 3,
        /// <summary>
        /// Connection to the talk to the JS via the IMasterJobService interface
        /// </summary>
        JobService = 4,
        /// <summary>
        /// Connection to talk to the USS via the IMasterUpgradeService interface
        /// </summary>
        UpgradeService = 5,
    }
}
