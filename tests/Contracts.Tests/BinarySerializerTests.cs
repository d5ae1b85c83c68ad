/*
 * Round-trips contract objects through SerializingBinaryWriter and SerializingBinaryReader in
 * memory, for each writer version the factory makes. RoundTrip writes with the writer of the given
 * version, flushes, rewinds and hands back a reader over the same stream. Several objects written
 * in one callback must be read back in the same order. Fields that newer versions add are checked
 * to come back only from those versions on, and null, otherwise. A last test reads a stream that
 * has no version header, with a remote version string given to the reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Contracts.Data;
using Contracts.DocManagement;
using Contracts.Responses;
using Contracts.Serialization;
using Xunit;
using FileInfo = Contracts.Data.FileInfo;

namespace Contracts.Tests
{
    // J2: binary serializer
    public class BinarySerializerTests
    {
        /// <summary>
        /// Version 3 is the oldest format and 40003 the latest; machine_id is checked from 40002 on
        /// and geocoded_latitude from 40001 on.
        /// </summary>
        private static readonly int[] Versions = { 3, 40001, 40002, 40003 };

        /// <summary>
        /// The writer is made before the callback runs because creating it already puts the version
        /// header into the stream.
        /// </summary>
        private static SerializingBinaryReader RoundTrip(int version, Action<SerializingBinaryWriter> write)
        {
            var stream = new MemoryStream();
            var writer = SerializingBinaryWriterFactory.CreateWriter(version, stream);
            write(writer);
            // Flush before rewinding, so anything the writer still holds reaches the stream before
            // the reader starts at position 0.
            writer.Flush();
            stream.Position = 0;
            return new SerializingBinaryReader(stream);
        }

        /// <summary>
        /// Only the number varies between ids, so equality checks below turn on it.
        /// </summary>
        private static EntityID Id(long id)
        {
            return new EntityID(id, 1, Guid.Empty);
        }

        private static AttributeInfo Attribute(long id, AttributeType type, AttributeValue value)
        {
            // The attribute is named after its type, which later asserts read back, for example
            // "String" for a column and "Integer", "Real" and "Enum" for the null values.
            return new AttributeInfo { attribute_id = Id(id), name = type.ToString(), type = type, value = value };
        }

        [Fact]
        public void FactoryGivesAWriterForEachVersion()
        {
            foreach (var version in Versions)
            {
                var stream = new MemoryStream();
                Assert.NotNull(SerializingBinaryWriterFactory.CreateWriter(version, stream));
                // Creating the writer alone puts the version at the start of the stream as a
                // four-byte integer, as BitConverter reads it.
                Assert.Equal(version, BitConverter.ToInt32(stream.ToArray(), 0));
            }
            // A newer latest version would also need adding to Versions, or the tests here would
            // not run it.
            Assert.Equal(40003, SerializingBinaryWriterFactory.GetLatestWriterVersion());
        }

        [Fact]
        public void ProjectsReadBack()
        {
            var projects = new List<ProjectInfo> { new ProjectInfo { id = Id(1), name = "Alpha", num_folders = 2 }, new ProjectInfo { id = Id(2), name = "Beta" } };
            // In the oldest format a whole list reads back with its order, ids and counts intact:
            // Alpha then Beta, id 2 second, and 2 folders on the first.
            var back = RoundTrip(3, w => w.Write(projects)).ReadProjectInfos();
            Assert.Equal(new[] { "Alpha", "Beta" }, back.Select(p => p.name));
            Assert.Equal(Id(2), back[1].id);
            Assert.Equal(2, back[0].num_folders);
        }

        [Fact]
        public void FileWithAttributesReadsBackThroughEachVersion()
        {
            // One fixed time serves the checkout, the date attribute and the asserts, with whole
            // seconds, so equality is exact.
            var when = new DateTime(2024, 5, 6, 7, 8, 9);
            var file = new FileInfo
            {
                file_id = Id(10), file_name = "a.dwg", file_size = 1234, path = "/p/a.dwg", version = 3,
                last_user_id = Id(4), file_access = RoleAccessType.Read | RoleAccessType.Write, has_layouts = true,
                active_check_out = new CheckOutInfo { checkout_time = when, checkout_user_name = "ann", checkout_user_id = Id(4), machine_id = "pc-1" },
                file_lock = new LockInfo { locked_for_id = Id(5), locked_for_type = EntityType.User, cosmetic_lock_name = "ann" },
                attributes = new List<AttributeInfo>
                {
                    Attribute(1, AttributeType.String, new AttributeValue("text")),
                    Attribute(2, AttributeType.Integer, new AttributeValue(42)),
                    Attribute(3, AttributeType.Real, new AttributeValue(2.5)),
                    Attribute(4, AttributeType.Date, new AttributeValue(when)),
                    Attribute(5, AttributeType.Enum, new AttributeValue("B") { enum_id = Id(50) }),
                    Attribute(6, AttributeType.YesNo, new AttributeYesNoValue(AttributeYesNo.Yes)),
                    Attribute(7, AttributeType.Contact, new AttributeContactValue { Contact = new ContactInfo { id = Id(8), first_name = "Ann", last_name = "Lee" } }),
                    Attribute(8, AttributeType.Address, new AttributeAddressValue { Address = new Address { address1 = "1 Main St", suburb = "Springfield", geocoded_latitude = -37.5 } }),
                },
                change_attribs = new List<AttributeInfo> { Attribute(9, AttributeType.String, new AttributeValue("change")) },
            };
            // Set only on the first attribute and checked on that same attribute after each round
            // trip.
            file.attributes[0].input_mask = "AA-999";

            foreach (var version in Versions)
            {
                // Every version in Versions writes and reads the same file object, so each field
                // checked below must survive even the oldest format.
                var back = RoundTrip(version, w => w.Write(file)).ReadFileInfo();
                Assert.Equal("a.dwg", back.file_name);
                Assert.Equal(1234, back.file_size);
                Assert.Equal(Id(4), back.last_user_id);
                Assert.Equal(RoleAccessType.Read | RoleAccessType.Write, back.file_access);
                Assert.True(back.has_layouts);
                Assert.Equal(when, back.active_check_out.checkout_time);
                // machine_id only comes back from 40002 on; older formats give null.
                Assert.Equal(version >= 40002 ? "pc-1" : null, back.active_check_out.machine_id);
                Assert.Equal(Id(5), back.file_lock.locked_for_id);
                var values = back.attributes.Select(a => a.value.Value).ToList();
                // The first six values come back as the boxed types that were written: string,
                // int, double, DateTime, the enum text and the YesNo member. Take(6) leaves out
                // the contact and address, which are checked by cast below.
                Assert.Equal(new object[] { "text", 42, 2.5, when, "B", AttributeYesNo.Yes }, values.Take(6));
                // The enum's id comes back as well as its text.
                Assert.Equal(Id(50), back.attributes[4].value.enum_id);
                Assert.Equal("AA-999", back.attributes[0].input_mask);
                Assert.Equal("Ann", ((AttributeContactValue)back.attributes[6].value).Contact.first_name);
                var address = ((AttributeAddressValue)back.attributes[7].value).Address;
                Assert.Equal("Springfield", address.suburb);
                // The latitude of -37.5 only comes back from 40001 on; version 3 gives null.
                Assert.Equal(version >= 40001 ? -37.5 : (double?)null, address.geocoded_latitude);
                Assert.Equal("change", back.change_attribs.Single().value.Value);
            }
        }

        [Fact]
        public void ResponsesReadBackWithTheirHeader()
        {
            var server_event = Guid.NewGuid();
            var list = new FileInfoListResponse(7, OperationResponseLevel.Warning, "partial") { ServerEventID = server_event, TotalToSend = 1 };
            list.Files.Add(new FileInfo { file_id = Id(1), file_name = "x.pdf" });
            // ReadOperationResponse returns the concrete FileInfoListResponse, so the stream must
            // record which response kind was written.
            var back = Assert.IsType<FileInfoListResponse>(RoundTrip(40003, w => w.Write(list)).ReadOperationResponse());
            Assert.Equal(7, back.EventID);
            Assert.Equal(OperationResponseLevel.Warning, back.Level);
            Assert.Equal("partial", back.Message);
            Assert.Equal(server_event, back.ServerEventID);
            Assert.Equal("x.pdf", back.Files.Single().file_name);

            // A generic response carrying a list of columns, with event id 9; the column's
            // attribute has a null value.
            var columns = new DataOperationResponse<List<FolderColumn>>(new List<FolderColumn>
            {
                new FolderColumn { attribute_info = Attribute(1, AttributeType.String, null), sort_index = 2, visible = true, width = 80, column_type = FolderColumnType.FileAttribute, sort = FolderSort.Descending }
            }, 9);
            columns.ServerEventID = server_event;
            var data = Assert.IsType<DataOperationResponse<List<FolderColumn>>>(RoundTrip(40003, w => w.Write(columns)).ReadOperationResponse());
            Assert.Equal(9, data.EventID);
            Assert.Equal(server_event, data.ServerEventID);
            var column = data.data.Single();
            Assert.Equal("String", column.attribute_info.name);
            Assert.Equal(80, column.width);
            Assert.Equal(FolderSort.Descending, column.sort);

            // Built from only a message and an event id, this response reads back with level
            // Error.
            var error = new DataOperationResponse<List<EntityID>>("no access", 11);
            var error_back = RoundTrip(40003, w => w.Write(error)).ReadOperationResponse();
            Assert.Equal(OperationResponseLevel.Error, error_back.Level);
            Assert.Equal("no access", error_back.Message);
            Assert.Equal(11, error_back.EventID);
        }

        [Fact]
        public void PublishSettingsAndDocumentObjectsReadBack()
        {
            var settings = new CADPublishSettings { PageParams = new CADPublishPageParams(210, 297, 1, 2, 3, 4), PlotDeviceInfo = new CADPublishPlotDeviceInfo("pdf", "A4"), OLEFrame = CADPublishFrameSetting.DisplayAndPlot };
            var embedded = new EmbeddedFileAttribute { attribute_id = Id(3), full_name = "TITLE", property = "p", value = "v", layout = "L1", block = "B1" };
            var email = new EmailDocumentSpecificData { message_id = "<m@x>", references = new List<string> { "<r1@x>", "<r2@x>" } };

            // Six objects share one stream, so the reads below run in the same order as these
            // writes, each leaving the reader at the next object.
            var reader = RoundTrip(40003, w =>
            {
                w.Write(settings);
                w.Write(embedded);
                w.Write(new DocReference("/p/x.dwg", (ReferenceMode)2));
                w.Write(new DocType(".dwg", "Drawing"));
                w.Write(new DocLayoutReference("/p/a.dwg", "Layout1", "S-01"));
                // Written through the base type yet read back as EmailDocumentSpecificData, so the
                // stream records the concrete kind.
                w.Write((DocumentSpecificData)email);
            });

            var page = reader.ReadCADPublishSettings().PageParams;
            // The page values follow constructor order: width 210, height 297, then left, right,
            // top and bottom margins 1 to 4.
            Assert.Equal(new[] { 210.0, 297, 1, 2, 3, 4 }, new[] { page.PaperWidth, page.PaperHeight, page.LeftMargin, page.RightMargin, page.TopMargin, page.BottomMargin });
            var embedded_back = reader.ReadEmbeddedFileAttribute();
            Assert.Equal(new[] { "TITLE", "p", "v", "L1", "B1" }, new[] { embedded_back.full_name, embedded_back.property, embedded_back.value, embedded_back.layout, embedded_back.block });
            var reference = reader.ReadDocReference();
            Assert.Equal("/p/x.dwg", reference.file_path);
            Assert.Equal((ReferenceMode)2, reference.ref_mode);
            Assert.Equal("Drawing", reader.ReadDocType().cosmetic_name);
            var layout = reader.ReadDocLayoutReference();
            Assert.Equal(new[] { "/p/a.dwg", "Layout1", "S-01" }, new[] { layout.SourceDrawingPath, layout.LayoutName, layout.SheetNumber });
            var email_back = Assert.IsType<EmailDocumentSpecificData>(reader.ReadDocumentSpecificData());
            Assert.Equal("<m@x>", email_back.message_id);
            Assert.Equal(email.references, email_back.references);
        }

        [Fact]
        public void SharedConstraintsAndNullValuesKeepTheStreamInStep()
        {
            // One constraint object is shared by the first two attributes.
            var constraint = new AttributeConstraint { id = 1, name = "visible", constraint = "$Kind = Car" };
            var file = new FileInfo
            {
                file_name = "b.dwg",
                attributes = new List<AttributeInfo>
                {
                    new AttributeInfo { attribute_id = Id(1), name = "Wheels", type = AttributeType.String, visibility_constraint = constraint, value = new AttributeValue("4") },
                    new AttributeInfo { attribute_id = Id(2), name = "Doors", type = AttributeType.String, visibility_constraint = constraint, value = new AttributeValue("2") },
                    Attribute(3, AttributeType.Integer, new AttributeValue(null)),
                    Attribute(4, AttributeType.Real, new AttributeValue(null)),
                    Attribute(5, AttributeType.Enum, new AttributeValue(null)),
                },
                display_name = "after",
            };

            var back = RoundTrip(40003, w => w.Write(file)).ReadFileInfo();
            Assert.Equal(new[] { "Wheels", "Doors", "Integer", "Real", "Enum" }, back.attributes.Select(a => a.name));
            // After reading, both attributes hold one and the same constraint instance, as they
            // did before writing.
            Assert.Same(back.attributes[0].visibility_constraint, back.attributes[1].visibility_constraint);
            Assert.Equal("$Kind = Car", back.attributes[1].visibility_constraint.constraint);
            Assert.Equal("2", back.attributes[1].value.Value);
            // The Integer, Real and Enum attributes with null values come back null, and
            // display_name, written after them, still reads as "after", so the nulls leave the
            // stream in step.
            Assert.All(back.attributes.Skip(2), a => Assert.Null(a.value.Value));
            Assert.Equal("after", back.display_name);
        }

        [Fact]
        public void UnversionedStreamOfAnOldRemoteReads()
        {
            var guid = Guid.NewGuid();
            var written = new MemoryStream();
            var writer = SerializingBinaryWriterFactory.CreateWriter(3, written);
            writer.Write(new EntityID(12, 1, guid));
            writer.Flush();
            // an old remote sends no version header: drop the four bytes of the header
            var stream = new MemoryStream(written.ToArray().Skip(4).ToArray());

            // With no header, the reader is given the remote's version string. The id, written in
            // the version 3 format, reads back equal, with ServerID taken from the second
            // constructor argument, 1.
            var id = new SerializingBinaryReader(stream, "4.0.0.38").ReadEntityID();
            Assert.Equal(new EntityID(12, 1, guid), id);
            Assert.Equal(1, id.ServerID);
        }
    }
}
