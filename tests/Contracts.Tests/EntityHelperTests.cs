/*
 * Exercises helper members across the data contracts. These cover reading a model project's
 * version from its project file, cloning and copying entities with their nested objects, and
 * ordering file store rules. Also covered are converting basic file info and serializing cleaner
 * settings. Small helpers round it out: change strings, token expiry, upload progress and internal
 * responses. Each case builds its own objects, and the one on-disk folder is removed in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Contracts.CAD;
using Contracts.Data;
using Contracts.Data.Auth;
using Xunit;
using FileInfo = Contracts.Data.FileInfo;

namespace Contracts.Tests
{
    // J19: entity helpers
    public class EntityHelperTests
    {
        [Fact]
        public void ModelProjectVersionComesFromItsProjectFile()
        {
            // A fresh GUID in the folder name keeps parallel or repeated runs from sharing a
            // folder.
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "model-" + Guid.NewGuid());
            System.IO.Directory.CreateDirectory(folder);
            try
            {
                // A folder with no project file gives -1.
                Assert.Equal(-1, TDProjectVersionHelper.GetTDProjectVersion(folder));
                using (var writer = new BinaryWriter(System.IO.File.Create(System.IO.Path.Combine(folder, "project"))))
                {
                    // BinaryWriter writes each int as four little-endian bytes, and for the values
                    // 1000 then 427 the expected version is 1427.
                    writer.Write(1000);
                    writer.Write(427);
                }
                Assert.Equal(1427, TDProjectVersionHelper.GetTDProjectVersion(folder));
            }
            finally
            {
                // Recursive delete removes the project file along with the folder.
                System.IO.Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ModelProjectsCleanAndClone()
        {
            var project = new TDProjectInfo { name = "My Model", location = "/models/m", created_on = new DateTime(2024, 5, 6), id = new EntityID(3, 1, Guid.Empty), check_out_info = new CheckOutInfo { checkout_user_name = "ann", machine_id = "pc" } };
            // CleanName is expected to replace the space with an underscore.
            Assert.Equal("My_Model", project.CleanName);
            var clone = (TDProjectInfo)project.Clone();
            Assert.Equal("My Model", clone.name);
            // Clone gives the copy its own check_out_info object while keeping its field values.
            Assert.NotSame(project.check_out_info, clone.check_out_info);
            Assert.Equal("pc", clone.check_out_info.machine_id);
            Assert.Equal("/models/m", clone.location);
            Assert.Equal(new DateTime(2024, 5, 6), clone.created_on);
        }

        [Fact]
        public void CatchAllStoreRuleIsOrderedLast()
        {
            var rules = new FileStoreRuleSet
            {
                name = "Stores",
                rules = new List<FileStoreBindingRule>
                {
                    new FileStoreBindingCatchAllRule { rule_order = 0, file_stores = new HashSet<long> { 1 } },
                    new FileStoreBindingFileNameRule { rule_order = 1, pattern = "*.dwg", file_stores = new HashSet<long> { 2 } },
                },
            };
            var clone = rules.Clone();
            // The catch-all rule has the lower rule_order, yet GetOrderedRules puts it after the
            // file name rule. The clone keeps both concrete rule types.
            Assert.IsType<FileStoreBindingCatchAllRule>(clone.GetOrderedRules().Last());
            Assert.Equal("*.dwg", ((FileStoreBindingFileNameRule)clone.GetOrderedRules().First()).pattern);
            // A rule set with no rules gives null rather than an empty sequence.
            Assert.Null(new FileStoreRuleSet().GetOrderedRules());
        }

        [Fact]
        public void FilesAndProjectsCopy()
        {
            var file = new FileInfo { file_name = "a.dwg" };
            Assert.Equal("a", file.NameNoExtension);
            Assert.Equal(".dwg", file.Extension);
            // The extension keeps its leading dot. The CAD extension list holds both lower-case
            // .dwg and upper-case .DWT.
            Assert.Contains(file.Extension, CADHelper.GetCADExtensions());
            Assert.Contains(".DWT", CADHelper.GetCADExtensions());

            var basic = new BasicFileInfo { id = new EntityID(2, 1, Guid.Empty), name = "b.pdf", version = 4, length = 0, file_size = 99 };
            // ToFileInfo maps name to display_name and version to latest_version. The size comes
            // from file_size, not from the zero length.
            var converted = basic.ToFileInfo();
            Assert.Equal("b.pdf", converted.display_name);
            Assert.Equal(4, converted.latest_version);
            Assert.Equal(99, converted.file_size);

            var project = new ProjectInfo { name = "Job", attributes = new List<AttributeInfo> { new AttributeInfo { name = "Client", value = new AttributeValue("Acme") } } };
            // Copy sets type to Normal and gives the copy its own attribute list while keeping the
            // values.
            var copy = project.Copy();
            Assert.Equal("Job", copy.name);
            Assert.Equal(ProjectType.Normal, copy.type);
            Assert.NotSame(project.attributes, copy.attributes);
            Assert.Equal("Acme", copy.attributes.Single().value.Value);

            var lock_info = new LockInfo { locked_for_id = new EntityID(1, 1, Guid.Empty), cosmetic_lock_name = "ann" };
            Assert.Equal("ann", ((LockInfo)lock_info.Clone()).cosmetic_lock_name);

            var folder = new ProjectFolder { folder_name = "Plans", updated_date = new DateTime(2024, 7, 8) };
            Assert.Equal(new DateTime(2024, 7, 8), ((ProjectFolder)folder.Clone()).updated_date);
        }

        [Fact]
        public void CleanerSettingsSerializeAndReadBack()
        {
            var settings = new DataCleanerSettings
            {
                enabled = true, interval_in_minutes = 30,
                policies = new List<DataRetentionPolicy> { new LastUsedDataRetentionPolicy { active = true } },
                Exceptions = new DataCleaningExceptionsCollection { FileExtensions = new List<string> { "dwg" } },
            };
            // Serialize and Deserialize must keep the concrete policy subclass, and the active
            // field reads back through IsActive.
            var back = DataCleanerSettings.Deserialize(DataCleanerSettings.Serialize(settings));
            Assert.True(back.enabled);
            Assert.Equal(30, back.interval_in_minutes);
            Assert.True(Assert.IsType<LastUsedDataRetentionPolicy>(back.policies.Single()).IsActive);
            Assert.Equal(new[] { "dwg" }, back.Exceptions.FileExtensions);
        }

        [Fact]
        public void SmallHelpersDoTheirWork()
        {
            // Each value is quoted and followed by a pipe. Null is written as a bare null, and the
            // number 3 is quoted as its text.
            Assert.Equal("\"a\"|null|\"3\"|", ChangeTrackerHelper.GetFieldsString("a", null, 3));
            Assert.Equal("att:null", ChangeTrackerHelper.GetAttributesString(null));

            // Expiry is judged against the current UTC time, so one minute either side is enough
            // margin.
            Assert.True(new RefreshToken { ExpiresUtc = DateTime.UtcNow.AddMinutes(-1) }.IsExpired());
            Assert.False(new RefreshToken { ExpiresUtc = DateTime.UtcNow.AddMinutes(1) }.IsExpired());

            var upload = new UploadStream();
            long reported = -1;
            upload.OnProgressChanged += (stream, position, read, length, rate) => reported = read;
            var buffer = new byte[8];
            // Read copies from the source into the buffer and reports the bytes read through
            // OnProgressChanged. A three-byte source gives 3 even though eight were asked for.
            Assert.Equal(3, upload.Read(new MemoryStream(new byte[] { 1, 2, 3 }), buffer, 0, 8));
            Assert.Equal(3, reported);

            Assert.True(InternalResponse<int>.CreateSuccessResponse(5).Success);
            Assert.False(InternalResponse<string>.CreateFailureResponse("x").Success);
        }
    }
}
