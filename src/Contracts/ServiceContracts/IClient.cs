/*
 * Operations marked IsOneWay return void and the caller continues without waiting for a reply or
 * seeing the client's exceptions. Those without it, such as ProcessResponseBlocking,
 * GetFileServerID, the version queries and the batch-upload calls, are request-reply and block the
 * caller until the client answers. Logging operations also come in through ILogger and
 * IWorkflowLogger, and the client is IDisposable.
 */
using System;
using System.ServiceModel;

using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using System.Reflection;
using Contracts.Events.Bulk;
using Contracts.Responses;
using Contracts.Notifications;

namespace Contracts.ServiceContracts
{
	/// <summary>
	/// Client (TD Desktop or Connectors ) interface for 'downcalls' from a Server/FRSNode/Intro Server
	/// </summary>
	public interface IClient : ILogger, IDisposable, IWorkflowLogger
    {
        /// <summary>
        /// One-way, so the caller gets no confirmation that the event was completed.
        /// </summary>
        [OperationContract(IsOneWay = true), Obfuscation(Feature = "renaming = true", Exclude = true)]
		void CompleteEvent(long event_id);

		[OperationContract(IsOneWay = true), Obfuscation(Feature = "renaming = true", Exclude = true)]
		void ProcessResponse(OperationResponse response, bool finished);

		/// <summary>
		/// Same arguments as ProcessResponse but request-reply, so the sender waits until the
		/// client has handled the response.
		/// </summary>
		[OperationContract, Obfuscation(Feature = "renaming = true", Exclude = true)]
		void ProcessResponseBlocking(OperationResponse response, bool finished);

        [OperationContract]
        DataOperationResponse<Guid> GetFileServerID();

        /// <summary>
        /// One-way: the caller hands over the whole transfer list and total byte count and does not
        /// wait for the download to run.
        /// </summary>
        [OperationContract(IsOneWay = true), Obfuscation(Feature = "renaming = true", Exclude = true)]
        void InitiateBulkFileDownload(Guid job_id, long event_id, bool managed_folder, 
            long total_bytes, bool do_checks, List<TransferData> bulk_transfers);

		[OperationContract(IsOneWay = true), Obfuscation(Feature = "renaming = true", Exclude = true)]
		void LogMessage(string message, LogLevel level);

		[OperationContract(IsOneWay = true), Obfuscation(Feature = "renaming = true", Exclude = true)]
		void RunDownloadJob(Guid job_id, bool use_master_server, int max_connections);

		[OperationContract(IsOneWay = true), Obfuscation(Feature = "renaming = true", Exclude = true)]
		void RunUploadJob(Guid job_id, bool use_master_server, List<UploadFileRequest> uploads,
			DataTransferMode mode, int max_connections);

        /// <summary>
        /// Request-reply with a bool result, unlike the one-way LogWorkflow that follows.
        /// </summary>
        [OperationContract, Obfuscation(Feature = "renaming = true", Exclude = true)]
        bool WantsWorkflowLogging();

        [OperationContract(IsOneWay = true), Obfuscation(Feature = "renaming = true", Exclude = true)]
        void LogWorkflow(string msg, LogLevel lvl);

        /// <summary>
        /// The three version queries return values, so they are request-reply and the caller waits
        /// for each answer.
        /// </summary>
        [OperationContract, Obfuscation(Feature = "renaming = true", Exclude = true)]
        string GetCurrentContractsVersion();

        [OperationContract, Obfuscation(Feature = "renaming = true", Exclude = true)]
        int GetCurrentProtocolVersion();

        [OperationContract, Obfuscation(Feature = "renaming = true", Exclude = true)]
        int GetSerializerVersion();

        [OperationContract(IsOneWay = true)]
        void Notify(NotificationData data);

        [OperationContract(IsOneWay = true)]
        void Message(MessageData data);

        /// <summary>
        /// BeginBatchUpload, NextBatchRequest and EndBatchUpload share the event_id argument, and
        /// each blocks its caller until the client replies.
        /// </summary>
        [OperationContract]
        DataOperationResponse<BatchPosition> BeginBatchUpload(long event_id);

        [OperationContract]
        DataOperationResponse<ClientBatchRequest> NextBatchRequest(long event_id);

        [OperationContract]
        OperationResponse EndBatchUpload(long event_id);

        /// <summary>
        /// Byte-array counterpart of ProcessResponse, also one-way with a finished flag.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ProcessByteResponse(byte[] data, bool finished);

        /// <summary>
        /// One-way, so the caller does not wait for the client to act on the disconnect message.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Disconnect(MessageData data);
    }
}
