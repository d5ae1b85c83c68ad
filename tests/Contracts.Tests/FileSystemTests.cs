/*
 * Exercises the Contracts.IO wrappers for files, folders and paths against a private folder under
 * the system temp directory, and checks one FileSizeHelper limit. Each test instance gets its own
 * root named with a new GUID, so tests never see each other's files. xUnit builds a new instance
 * per test and calls Dispose afterwards, which removes the whole tree. Tests create the root
 * either directly or by writing into folders that do not exist yet.
 */
using System;
using System.IO;
using System.Linq;
using Contracts.Data;
using Contracts.IO;
using Xunit;
using Directory = Contracts.IO.Directory;
using DirectoryInfo = Contracts.IO.DirectoryInfo;
using File = Contracts.IO.File;
using FileInfo = Contracts.IO.FileInfo;
using Path = Contracts.IO.Path;

namespace Contracts.Tests
{
    // J5: files, folders and paths
    public class FileSystemTests : IDisposable
    {
        /// <summary>
        /// Only a name is built here; nothing creates the folder, so a test that never writes
        /// leaves nothing for Dispose to remove.
        /// </summary>
        private readonly string _root = Path.Combine(System.IO.Path.GetTempPath(), "contracts-tests-" + Guid.NewGuid());

        public void Dispose()
        {
            if (System.IO.Directory.Exists(_root))
            {
                // Attributes are reset to Normal before deleting because TimesAndReadOnlyReadBack
                // leaves a read-only file, and a recursive delete on Windows fails on read-only
                // files.
                foreach (var f in System.IO.Directory.GetFiles(_root, "*", SearchOption.AllDirectories))
                    System.IO.File.SetAttributes(f, FileAttributes.Normal);
                System.IO.Directory.Delete(_root, true);
            }
        }

        [Fact]
        public void WriteAppendAndReadInANewFolder()
        {
            // The "new" folder does not exist yet, so WriteAllBytes must create missing parent
            // folders.
            var bytes = Path.Combine(_root, "new", "a.bin");
            File.WriteAllBytes(bytes, new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(bytes));

            var text = Path.Combine(_root, "new", "a.txt");
            File.WriteAllText(text, "one");
            File.AppendAllText(text, " two");
            Assert.Equal("one two", File.ReadAllText(text));

            // The empty middle entry must survive the round trip, so ReadAllLines keeps empty
            // lines that sit between others.
            File.WriteAllLines(text, new[] { "x", "", "y" });
            Assert.Equal(new[] { "x", "", "y" }, File.ReadAllLines(text));

            // WriteAllLines ends every line with a terminator, so the appended byte starts a
            // fourth line. The length of 6 is "x\n\ny\nz": x, \n, \n, y, \n, z. With "\r\n"
            // terminators it would be 8.
            using (var stream = File.Open(text, FileMode.Append, FileAccess.Write))
                stream.WriteByte((byte)'z');
            Assert.Equal(new[] { "x", "", "y", "z" }, File.ReadAllLines(text));
            Assert.Equal(6, new FileInfo(text).Length);

            // Both "\r\n" and "\n" split lines, and the final terminator adds no empty last entry,
            // so two lines come back.
            File.WriteAllText(text, "x\r\ny\n");
            Assert.Equal(new[] { "x", "y" }, File.ReadAllLines(text));
        }

        [Fact]
        public void CopyMoveAndDelete()
        {
            var source = Path.Combine(_root, "s.txt");
            var target = Path.Combine(_root, "t.txt");
            Directory.CreateDirectory(_root);
            File.WriteAllText(source, "new");
            File.WriteAllText(target, "old");

            // Copying without overwrite onto an existing target must throw with "Unable to copy"
            // in the message and leave the target's text unchanged.
            var error = Assert.ThrowsAny<Exception>(() => File.Copy(source, target, false));
            Assert.Contains("Unable to copy", error.Message);
            Assert.Equal("old", File.ReadAllText(target));
            File.Copy(source, target, true);
            Assert.Equal("new", File.ReadAllText(target));

            // "deeper" does not exist yet, so Move must create the destination folder.
            var moved = Path.Combine(_root, "deeper", "m.txt");
            File.Move(source, moved);
            Assert.False(File.Exists(source));
            Assert.Equal("new", File.ReadAllText(moved));

            // Deleting a file that does not exist must not throw.
            File.Delete(Path.Combine(_root, "missing.txt"));
            File.Delete(moved);
            Assert.False(File.Exists(moved));
        }

        [Fact]
        public void TimesAndReadOnlyReadBack()
        {
            Directory.CreateDirectory(_root);
            var file = Path.Combine(_root, "t.txt");
            File.WriteAllText(file, "x");
            // The UTC kind makes the read-back compare the same instant without any local-time
            // conversion.
            var when = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            File.SetLastWriteTimeUtc(file, when);
            Assert.Equal(when, File.GetLastWriteTimeUtc(file));
            Assert.Equal(when, new FileInfo(file).LastWriteTimeUtc);
            File.SetCreationTimeUtc(file, when.AddDays(-1));
            Assert.Equal(when.AddDays(-1), File.GetCreationTimeUtc(file));
            Assert.Equal(when.AddDays(-1), new FileInfo(file).CreatedTimeUtc);

            // This read-only flag is the reason Dispose resets attributes before deleting.
            File.SetAttributes(file, FileAttributes.ReadOnly);
            Assert.True(new FileInfo(file).IsReadOnly);
            Assert.True(File.GetAttributes(file).HasFlag(FileAttributes.ReadOnly));
        }

        [Fact]
        public void PathsCombineRelateAndPointAtTemp()
        {
            // Unlike System.IO.Path.Combine, which would restart at the rooted "/c" and give
            // "/c/d", this Combine keeps every part and does not double the trailing slash of
            // "b/".
            Assert.Equal("/a/b/c/d", Path.Combine("/a", "b/", "/c", "d"));
            // From "/a/b/c" the path goes up one level to "/a/b" and then down into "d/e.txt".
            Assert.Equal("../d/e.txt", Path.GetRelativePath("/a/b/c", "/a/b/d/e.txt"));
            Assert.Equal(".dwg", Path.GetExtension("/p/a.dwg"));
            Assert.Equal("a", Path.GetFileNameWithoutExtension("/p/a.dwg"));
            Assert.Equal("/p", Path.GetDirectoryName("/p/a.dwg"));
            Assert.True(System.IO.Directory.Exists(Path.GetTempPath()));
            Assert.True(System.IO.Directory.Exists(Path.GetDirectoryName(Path.GetTempFileName())));
        }

        [Fact]
        public void ListingByPatternAndParents()
        {
            Directory.CreateDirectory(Path.Combine(_root, "Sub", "Inner"));
            File.WriteAllText(Path.Combine(_root, "a.DWG"), "");
            File.WriteAllText(Path.Combine(_root, "b.pdf"), "");
            File.WriteAllText(Path.Combine(_root, "Sub", "c.dwg"), "");

            // Pattern matching ignores case, so "*.dwg" matches "a.DWG". Without AllDirectories
            // only the top level is searched, so "Sub/c.dwg" is left out.
            Assert.Equal(new[] { "a.DWG" }, Directory.GetFiles(_root, "*.dwg").Select(System.IO.Path.GetFileName));
            // The result is sorted because the order of a recursive listing is not pinned.
            Assert.Equal(new[] { "a.DWG", "c.dwg" }, Directory.GetFiles(_root, "*.dwg", SearchOption.AllDirectories).Select(System.IO.Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { "Sub" }, Directory.GetDirectories(_root).Select(System.IO.Path.GetFileName));
            // "inn*" finds "Inner", which sits below "Sub", so this overload matches nested
            // folders and ignores case.
            Assert.Equal(new[] { "Inner" }, Directory.GetDirectories(_root, "inn*").Select(System.IO.Path.GetFileName));
            // Only the two top-level files, a.DWG and b.pdf, are counted.
            Assert.Equal(2, new DirectoryInfo(_root).GetFiles().Length);
            Assert.Equal("Sub", new DirectoryInfo(Path.Combine(_root, "Sub", "Inner")).Parent.Name);
            // The root has no parent, and the result is null rather than an exception.
            Assert.Null(Directory.GetParent("/"));
        }

        [Fact]
        public void DwgIndexingHasASizeLimit()
        {
            // The limit is inclusive: 25 * 1024 * 1024 = 26,214,400 bytes passes and one byte more
            // fails.
            Assert.True(FileSizeHelper.CanHandleFileSize(OperationType.Index, DocumentType.DWG, 25 * 1024 * 1024));
            Assert.False(FileSizeHelper.CanHandleFileSize(OperationType.Index, DocumentType.DWG, 25 * 1024 * 1024 + 1));
        }
    }
}
