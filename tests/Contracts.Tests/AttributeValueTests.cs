/*
 * Exercises attribute values: how they are created by type, and how an enum item's display name is
 * found by value or by id. It checks AttributeInfo copies that keep, empty or drop the value, and
 * revision increments of letters, numbers and list items. It also checks AttributeValueCollection,
 * which drops attributes without an id, and the QueueHash of sourced attributes.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using Xunit;

namespace Contracts.Tests
{
    // J9: attribute values
    public class AttributeValueTests
    {
        /// <summary>
        /// Only the number varies; the 1 and Guid.Empty are the same for every id built here, so
        /// equality in the asserts turns on the number.
        /// </summary>
        private static EntityID Id(long id)
        {
            return new EntityID(id, 1, Guid.Empty);
        }

        [Fact]
        public void ValuesAreCreatedByType()
        {
            // CreateNewValue picks the subclass by type: YesNo gives an AttributeYesNoValue whose
            // text is the member name, String keeps the given object as Value, and Contact gives
            // an AttributeContactValue even from null.
            var yes = Assert.IsType<AttributeYesNoValue>(AttributeValue.CreateNewValue(AttributeType.YesNo, AttributeYesNo.Yes));
            Assert.Equal("Yes", yes.ToString());
            Assert.Equal("text", AttributeValue.CreateNewValue(AttributeType.String, "text").Value);
            Assert.IsType<AttributeContactValue>(AttributeValue.CreateNewValue(AttributeType.Contact, null));
        }

        [Fact]
        public void EnumValueShowsItsItemName()
        {
            var items = new List<AttributeEnumItem>
            {
                new AttributeEnumItem { id = Id(1), value = "R", display_name = "Red" },
                new AttributeEnumItem { id = Id(2), value = "B", display_name = "Blue" },
            };
            // The name comes from the item whose value matches the stored text, so "B" gives Blue.
            // With only enum_id set, it comes from the item with that id, so 1 gives Red. A String
            // attribute gives null.
            var by_value = new AttributeInfo { type = AttributeType.Enum, enum_items = items, value = new AttributeValue("B") };
            Assert.Equal("Blue", by_value.EnumValueDisplayName);
            var by_id = new AttributeInfo { type = AttributeType.Enum, enum_items = items, value = new AttributeValue { enum_id = Id(1) } };
            Assert.Equal("Red", by_id.EnumValueDisplayName);
            Assert.Null(new AttributeInfo { type = AttributeType.String, value = new AttributeValue("B") }.EnumValueDisplayName);
        }

        [Fact]
        public void CopiesKeepOrDropTheValue()
        {
            var attribute = new AttributeInfo { attribute_id = Id(3), name = "Title", type = AttributeType.String, is_visible = false, value = new AttributeValue("x") { value_id = Id(9) } };
            // The copy's attribute_id equals the original's but is asserted not to be the same
            // object; the value "x" and is_visible false carry over.
            var copy = attribute.Copy();
            Assert.Equal(Id(3), copy.attribute_id);
            Assert.NotSame(attribute.attribute_id, copy.attribute_id);
            Assert.Equal("x", copy.value.Value);
            Assert.False(copy.is_visible);
            // CopyWithNewEmptyValue gives a value with no id and no content, CopyWithoutValue
            // gives none, and CopyWithNewValue gives one without an id; the original keeps
            // value_id 9 through all three.
            var empty = attribute.CopyWithNewEmptyValue();
            Assert.Null(empty.value.value_id);
            Assert.Null(empty.value.Value);
            Assert.Null(attribute.CopyWithoutValue().value);
            Assert.Null(attribute.CopyWithNewValue().value.value_id);
            Assert.Equal(Id(9), attribute.value.value_id);
        }

        [Fact]
        public void RevisionsIncrement()
        {
            // String revisions count in letters: Z rolls over to AA and AZ to BA, an attribute
            // with no value starts at A, and a numeric string "5" becomes the long 6, not the text
            // "6".
            Assert.Equal("AA", IncrementRevisionAttributeHelper.IncrementAttributeString(new AttributeInfo { value = new AttributeValue("Z") }).Value);
            Assert.Equal("BA", IncrementRevisionAttributeHelper.IncrementAttributeString(new AttributeInfo { value = new AttributeValue("AZ") }).Value);
            Assert.Equal("A", IncrementRevisionAttributeHelper.IncrementAttributeString(new AttributeInfo()).Value);
            Assert.Equal(6L, IncrementRevisionAttributeHelper.IncrementAttributeString(new AttributeInfo { value = new AttributeValue("5") }).Value);
            // An int value of 5 also comes back as the long 6.
            Assert.Equal(6L, IncrementRevisionAttributeHelper.IncrementAttributeInteger(new AttributeInfo { value = new AttributeValue(5) }).Value);

            var items = new List<AttributeEnumItem> { new AttributeEnumItem { id = Id(1), value = "P1" }, new AttributeEnumItem { id = Id(2), value = "P2" } };
            // A list revision moves to the next enum item, here from id 1 to id 2, and takes that
            // item's value P2.
            var next = IncrementRevisionAttributeHelper.IncrementAttributeList(new AttributeInfo { enum_items = items, value = new AttributeValue { enum_id = Id(1) } });
            Assert.Equal(Id(2), next.enum_id);
            Assert.Equal("P2", next.Value);
            // From the last item, id 2, the increment stays at id 2 instead of wrapping to the
            // first item.
            Assert.Equal(Id(2), IncrementRevisionAttributeHelper.IncrementAttributeList(new AttributeInfo { enum_items = items, value = next }).enum_id);
        }

        [Fact]
        public void CollectionsAndQueueHashesKeyOnIds()
        {
            var list = new List<AttributeInfo>
            {
                new AttributeInfo { attribute_id = Id(1), value = new AttributeValue("a") },
                new AttributeInfo { value = new AttributeValue("no id") },
            };
            // The attribute without an id is dropped, so one entry remains, whose Value is the
            // AttributeValue "a"; building a new collection from this one keeps that single entry.
            var collection = new AttributeValueCollection(list);
            Assert.Equal("a", Assert.Single(collection).Value.Value);
            Assert.Single(new AttributeValueCollection(collection));

            var sourced = new SourcedAttributeInfo { source_id = Id(4), source_type = EntityType.Folder, attribute = list[0] };
            // QueueHash is equal for equal source id, source type and attribute, and changes when
            // the source id goes from 4 to 5.
            Assert.Equal(new SourcedAttributeInfo { source_id = Id(4), source_type = EntityType.Folder, attribute = list[0] }.QueueHash, sourced.QueueHash);
            Assert.NotEqual(new SourcedAttributeInfo { source_id = Id(5), source_type = EntityType.Folder, attribute = list[0] }.QueueHash, sourced.QueueHash);
            // An attribute without an id gives a null hash; this object also leaves source_type
            // unset.
            Assert.Null(new SourcedAttributeInfo { source_id = Id(4), attribute = list[1] }.QueueHash);
        }
    }
}
