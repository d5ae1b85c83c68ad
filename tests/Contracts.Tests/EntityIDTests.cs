/*
 * Checks EntityID's URI and XML text forms, null results for malformed input, equality and display
 * text, and the null-or-empty extension.
 */
using System;
using System.Xml;
using Contracts.Data;
using Contracts.Data.Extensions;
using Xunit;

namespace Contracts.Tests
{
    // J8: entity ids
    public class EntityIDTests
    {
        [Fact]
        public void UriAndXmlFormsReadBack()
        {
            var guid = Guid.NewGuid();
            // Only ID and ServerGUID are checked after the URI round trip; the XML round trip also
            // checks ServerID.
            var back = EntityID.LoadFromString(new EntityID(42, 3, guid).ToURIString());
            Assert.Equal(42, back.ID);
            Assert.Equal(guid, back.ServerGUID);

            var doc = new XmlDocument();
            // ToXmlString gives inner elements only, so it is wrapped in a root element before
            // loading.
            doc.LoadXml("<EntityID>" + new EntityID(7, 2, guid).ToXmlString() + "</EntityID>");
            var from_xml = EntityID.LoadFromXml(doc.DocumentElement);
            Assert.Equal(7, from_xml.ID);
            Assert.Equal(2, from_xml.ServerID);
            Assert.Equal(guid, from_xml.ServerGUID);
        }

        [Fact]
        public void MalformedFormsGiveNull()
        {
            // A missing separator, a non-numeric id or a bad GUID each give null instead of
            // throwing.
            Assert.Null(EntityID.LoadFromString("42"));
            Assert.Null(EntityID.LoadFromString("x_" + Guid.NewGuid()));
            Assert.Null(EntityID.LoadFromString("42_not-a-guid"));
            var doc = new XmlDocument();
            doc.LoadXml("<EntityID><ID>7</ID><ServerID>x</ServerID></EntityID>");
            // A non-numeric ServerID in the XML also gives null.
            Assert.Null(EntityID.LoadFromXml(doc.DocumentElement));
        }

        [Fact]
        public void EqualityIsByIdAndServerGuid()
        {
            var guid = Guid.NewGuid();
            // ServerID is left out of equality: id 5 on servers 1 and 2 with the same GUID is
            // equal.
            Assert.True(new EntityID(5, 1, guid) == new EntityID(5, 2, guid));
            Assert.True(new EntityID(5, 1, guid) != new EntityID(5, 1, Guid.NewGuid()));
            Assert.False(new EntityID(5, 1, guid) == null);
            Assert.Equal("5 [Server: 1] ", new EntityID(5, 1, guid).ToString());
            // Server 0 prints as Local Server, while other servers print with a trailing space.
            Assert.Equal("5 [Local Server]", new EntityID(5, 0, guid).ToString());
        }

        [Fact]
        public void NullOrZeroIdIsEmpty()
        {
            Assert.True(((EntityID)null).IsNullOrEmpty());
            // An id of 0 counts as empty whatever its GUID.
            Assert.True(new EntityID(0, 1, Guid.NewGuid()).IsNullOrEmpty());
            Assert.False(new EntityID(1, 1, Guid.NewGuid()).IsNullOrEmpty());
        }
    }
}
