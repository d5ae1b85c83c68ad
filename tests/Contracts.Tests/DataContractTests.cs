/*
 * Checks that responses, events and notifications survive DataContractSerializer round trips
 * through CustomDataContractResolver. Subclass instances are written and read back under a base
 * declared type. RoundTrip is the shared path: write to memory, rewind, then read back and cast to
 * T. The file also checks the defaults set by response constructors, and that the resolver reads
 * back the type name it writes without help from known types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Contracts.Data;
using Contracts.Events;
using Contracts.Events.Bulk;
using Contracts.Events.Files;
using Contracts.Notifications;
using Contracts.Notifications.Notes;
using Contracts.Responses;
using Xunit;
using FileInfo = Contracts.Data.FileInfo;

namespace Contracts.Tests
{
    // J1: requests, responses and notifications travel as data contracts
    public class DataContractTests
    {
        internal static T RoundTrip<T>(T value, Type declared_type)
        {
            // The declared type is passed apart from T, so a subclass instance can be written
            // under its base contract. The resolver then has to record the concrete type for
            // ReadObject to rebuild it.
            var serializer = new DataContractSerializer(declared_type, new DataContractSerializerSettings { DataContractResolver = new CustomDataContractResolver() });
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // Rewind before reading, or ReadObject would start at the end of the written data.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void ResponseConstructorsKeepIdLevelAndMessage()
        {
            // The message-only constructor makes an error response with EventID -1.
            var error = new ByteDataResponse("boom");
            Assert.Equal(OperationResponseLevel.Error, error.Level);
            Assert.Equal("boom", error.Message);
            Assert.Equal(-1, error.EventID);

            // The id-only constructor gives an Ok response with an empty message rather than null.
            var list = new FileInfoListResponse(5);
            Assert.Equal(5, list.EventID);
            Assert.Equal(OperationResponseLevel.Ok, list.Level);
            Assert.Equal("", list.Message);

            var status = new EventStatusResponse(EventStatus.WaitingForLocks, 12);
            Assert.Equal(EventStatus.WaitingForLocks, status.status);
            Assert.Equal(12, status.EventID);
        }

        [Fact]
        public void SubclassesReadBackThroughTheResolver()
        {
            var file_id = new EntityID(9, 1, Guid.NewGuid());
            var events = new EventDataList();
            events.events.Add(new FilePreviewEventData { file_id = file_id, version = 4 });
            // The list is written as its base EventData, and its item as a FilePreviewEventData
            // inside the list, so both levels depend on the resolver.
            var events_back = RoundTrip<EventData>(events, typeof(EventData));
            var preview = Assert.IsType<FilePreviewEventData>(Assert.Single(Assert.IsType<EventDataList>(events_back).events));
            Assert.Equal(file_id, preview.file_id);
            Assert.Equal(4, preview.version);

            // The extra ServerEventID is set so that a response with a server GUID is also written
            // and read back as its subclass.
            var response = RoundTrip<OperationResponse>(new ByteDataResponse("boom") { ServerEventID = Guid.NewGuid() }, typeof(OperationResponse));
            Assert.IsType<ByteDataResponse>(response);
            Assert.Equal(OperationResponseLevel.Error, response.Level);
            Assert.Equal("boom", response.Message);

            var files = new FileInfoListResponse(5);
            files.Files.Add(new FileInfo { file_name = "a.dwg" });
            var files_back = Assert.IsType<FileInfoListResponse>(RoundTrip<OperationResponse>(files, typeof(OperationResponse)));
            Assert.Equal("a.dwg", Assert.Single(files_back.Files).file_name);

            var folder_id = new EntityID(3, 1, Guid.NewGuid());
            var header = new NoteHeader { subject = "Site visit" };
            // The notification targets a folder, so folder_id is set and project_id is expected to
            // stay null after the round trip.
            var note = RoundTrip<NotificationData>(new NoteCreatedNotification(header, NoteTarget.Folder, folder_id, Guid.NewGuid()), typeof(NotificationData));
            var created = Assert.IsType<NoteCreatedNotification>(note);
            Assert.Equal(folder_id, created.folder_id);
            Assert.Null(created.project_id);
            Assert.Equal("Site visit", created.note_header.subject);
        }

        [Fact]
        public void ContractsKeepTheirMembers()
        {
            var link = RoundTrip(new CompanyContactInfo { company_id = new EntityID(4, 1, Guid.Empty), contact_id = new EntityID(5, 1, Guid.Empty) }, typeof(CompanyContactInfo));
            Assert.Equal(new EntityID(4, 1, Guid.Empty), link.company_id);
            Assert.Equal(new EntityID(5, 1, Guid.Empty), link.contact_id);

            var transfer = RoundTrip(new TemporaryFileTransferData { path_to_file = "uploads/a.dwg" }, typeof(TemporaryFileTransferData));
            Assert.Equal("uploads/a.dwg", transfer.path_to_file);

            // Enums are written under their own declared type and come back as the same value.
            Assert.Equal(CADLayoutTrackingMode.AutoAddAndRemove, RoundTrip(CADLayoutTrackingMode.AutoAddAndRemove, typeof(CADLayoutTrackingMode)));

            var table_types = new HashSet<AttributeTableType> { AttributeTableType.Contact };
            // The value read back must also hash and compare equal to the original inside a set.
            Assert.Contains(RoundTrip(AttributeTableType.Contact, typeof(AttributeTableType)), table_types);
        }

        /// <summary>A known-type resolver that knows no type, so that the project's resolver names every type itself.</summary>
        private class NoKnownTypes : DataContractResolver
        {
            /// <summary>
            /// Always declining forces CustomDataContractResolver to produce the name and namespace
            /// on its own.
            /// </summary>
            public override bool TryResolveType(Type type, Type declared_type, DataContractResolver known_type_resolver, out XmlDictionaryString type_name, out XmlDictionaryString type_namespace)
            {
                type_name = type_namespace = null;
                return false;
            }

            public override Type ResolveName(string type_name, string type_namespace, Type declared_type, DataContractResolver known_type_resolver)
            {
                return null;
            }
        }

        [Fact]
        public void ResolverReadsBackTheNameItWrites()
        {
            var resolver = new CustomDataContractResolver();
            // The name and namespace written for a subclass must resolve back to the same type,
            // with the fallback resolver again knowing nothing.
            Assert.True(resolver.TryResolveType(typeof(FilePreviewEventData), typeof(EventData), new NoKnownTypes(), out var name, out var ns));
            Assert.Equal(typeof(FilePreviewEventData), resolver.ResolveName(name.Value, ns.Value, typeof(EventData), new NoKnownTypes()));
        }

        [Fact]
        public void DataResponseCarriesItsRequest()
        {
            // The generic response holds a subclass request in a field typed as the base
            // ClientBatchRequest. The round trip checks that the concrete type and its
            // constructor-set ids come back.
            var response = new DataOperationResponse<ClientBatchRequest>(new FileClientBatchRequest(3, 44) { file_name = "a.dwg" });
            var back = RoundTrip(response, typeof(DataOperationResponse<ClientBatchRequest>));
            var request = Assert.IsType<FileClientBatchRequest>(back.data);
            Assert.Equal(3, request.batch_id);
            Assert.Equal(44, request.file_upload_event_id);
            Assert.Equal("a.dwg", request.file_name);
        }
    }
}
