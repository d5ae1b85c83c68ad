/*
 * Checks SearchQuery, which keeps domain values keyed by attribute context and name, each holding
 * a QueryValueOperation. It covers their operator text, saving to XML, and serializing, cloning
 * and resolving StoredSearchQuery and FileSearchQuery. StoredQuery builds one sample query and
 * AssertSameQuery checks every field of it, so each round trip is judged against the same
 * reference.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Contracts.Data;
using Xunit;

namespace Contracts.Tests
{
    // J12: search queries
    public class SearchQueryTests
    {
        private static StoredSearchQuery StoredQuery()
        {
            var query = new SearchQuery();
            // The date range is stored as a pair. The quick-search text sits under the
            // "QuickSearchValue" name, which GetQuickSearchString reads back.
            query.AddDomainValue(AttributeSearchContext.FileAttribute, "Modified", new QueryValueOperation(new DateRangeQueryValue(new DateTime(2024, 1, 1), new DateTime(2024, 6, 30)), AttributeMatchOperation.EqualTo));
            query.AddDomainValue(AttributeSearchContext.FileAttribute, "QuickSearchValue", new QueryValueOperation(QueryValue.Create("pump"), AttributeMatchOperation.Contains));
            // A FileSearchQuery is returned as StoredSearchQuery, so deserializing must restore
            // the subtype.
            return new FileSearchQuery { query = query, limit_name = "Job 7", search_string = "pump*", limit_id = new EntityID(7, 1, Guid.Empty) };
        }

        private static void AssertSameQuery(StoredSearchQuery back)
        {
            // A DateRangeQueryValue exposes its value as a Tuple of start and end.
            var range = (Tuple<DateTime, DateTime>)back.query.GetDomainValue(AttributeSearchContext.FileAttribute, "Modified").query_value.Value;
            Assert.Equal(new DateTime(2024, 1, 1), range.Item1);
            Assert.Equal(new DateTime(2024, 6, 30), range.Item2);
            Assert.Equal("pump", back.GetQuickSearchString());
            Assert.Equal("Job 7", back.limit_name);
            Assert.Equal("pump*", back.search_string);
            Assert.Equal(new EntityID(7, 1, Guid.Empty), back.limit_id);
        }

        [Fact]
        public void OperationsAndValuesBecomeQueryText()
        {
            // Contains maps to LIKE and DoesntContain to NOT LIKE. Each operator is padded with
            // spaces so it can be placed between operands.
            Assert.Equal(" LIKE ", new QueryValueOperation(QueryValue.Create("a"), AttributeMatchOperation.Contains).GetOperationString(true));
            Assert.Equal(" = ", new QueryValueOperation(QueryValue.Create(1), AttributeMatchOperation.EqualTo).GetOperationString(false));
            Assert.Equal(" NOT LIKE ", new QueryValueOperation(QueryValue.Create("a"), AttributeMatchOperation.DoesntContain).GetOperationString(true));
            Assert.Equal(" >= ", new QueryValueOperation(QueryValue.Create(1), AttributeMatchOperation.GreaterThanEqualTo).GetOperationString(false));

            Assert.IsType<ContactQueryValue>(QueryValue.Create(new ContactInfo()));
            // Enum values are stored as their int.
            Assert.Equal((int)FolderSort.Descending, QueryValue.Create(FolderSort.Descending).Value);

            var query = new SearchQuery();
            query.AddDomainValue(AttributeSearchContext.FileAttribute, "Name", new QueryValueOperation(QueryValue.Create("ab*c"), AttributeMatchOperation.EqualTo));
            // The "*" wildcard becomes SQL's "%" in the string value, while Save writes the raw
            // "ab*c".
            Assert.Equal("ab%c", query.GetDomainStringValue(AttributeSearchContext.FileAttribute, "Name"));
            Assert.True(query.HasDomainValue(AttributeSearchContext.FileAttribute, "Name"));
            // A context with no values gives null.
            Assert.Null(query.GetDomainValue(AttributeSearchContext.ProjectAttribute, "Name"));
        }

        [Fact]
        public void QuerySavesAsXml()
        {
            var query = new SearchQuery();
            query.AddDomainValue(AttributeSearchContext.FileAttribute, "Name", new QueryValueOperation(QueryValue.Create("ab*c"), AttributeMatchOperation.EqualTo));
            // A null value is kept; its text is empty and it is saved as an empty Value attribute.
            query.AddDomainValue(AttributeSearchContext.FileAttribute, "Owner", new QueryValueOperation(QueryValue.Create(null), AttributeMatchOperation.EqualTo));
            Assert.Equal("", QueryValue.Create(null).ToString());
            var path = System.IO.Path.GetTempFileName();
            try
            {
                query.Save(path);
                var doc = new XmlDocument();
                doc.Load(path);
                // The saved layout is Contexts/Context[@Type]/Values/Value[@Name]/Operation, with
                // Operation and Value attributes.
                var operation = (XmlElement)doc.SelectSingleNode("/Contexts/Context[@Type='FileAttribute']/Values/Value[@Name='Name']/Operation");
                Assert.Equal("EqualTo", operation.GetAttribute("Operation"));
                Assert.Equal("ab*c", operation.GetAttribute("Value"));
                Assert.Equal("", ((XmlElement)doc.SelectSingleNode("/Contexts/Context[@Type='FileAttribute']/Values/Value[@Name='Owner']/Operation")).GetAttribute("Value"));
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void StoredQueryRoundTripsAndClones()
        {
            var stream = new MemoryStream();
            StoredQuery().Serialize(stream);
            stream.Position = 0;
            AssertSameQuery(StoredSearchQuery.Deserialize(stream));
            AssertSameQuery(StoredQuery().Clone());
            // Malformed XML gives null instead of throwing.
            Assert.Null(StoredSearchQuery.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes("<broken"))));
        }

        [Fact]
        public void FileQueryReadsTheCurrentAndTheOldFormat()
        {
            var stream = new MemoryStream();
            StoredQuery().Serialize(stream);
            stream.Position = 0;
            AssertSameQuery(FileSearchQuery.Deserialize(stream));

            // the old clients wrote the same contract under the SynergyClient namespace
            var old = Encoding.UTF8.GetString(stream.ToArray()).Replace("Contracts.Data", "SynergyClient");
            AssertSameQuery(FileSearchQuery.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(old))));
        }

        [Fact]
        public void SearchResolverReadsBackTheNameItWrites()
        {
            var resolver = new SearchQueryContractResolver();
            // The declared type is object, so only the resolver can map the written type name back
            // to FileSearchQuery.
            var serializer = new DataContractSerializer(typeof(object), new DataContractSerializerSettings { DataContractResolver = resolver });
            var stream = new MemoryStream();
            serializer.WriteObject(stream, StoredQuery());
            stream.Position = 0;
            AssertSameQuery(Assert.IsType<FileSearchQuery>(serializer.ReadObject(stream)));
        }
    }
}
