/*
 * xUnit tests for workflow contracts. The property dictionary must survive a serialize and
 * deserialize round trip with each value's type intact. Cloning activities, conditions and
 * captures must give independent script inputs. Attribute captures must remap through a dictionary
 * of attributes. A state must serialize to flat JSON. Each test builds its own objects and shares
 * no state with the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Newtonsoft.Json;
using Xunit;

namespace Contracts.Tests
{
    // J16: workflows
    public class WorkflowTests
    {
        [Fact]
        public void PropertiesRoundTrip()
        {
            var when = new DateTime(2024, 2, 3, 4, 5, 6, DateTimeKind.Utc);
            // The values mix int, string, null, EntityID, DateTime and Uri. Assert.Equal(5,
            // back["a"]) compares boxed values, so the round trip must bring 5 back as an int: a
            // long 5 would not be equal.
            var properties = new Dictionary<string, object> { { "a", 5 }, { "b", "str" }, { "c", null }, { "d", new EntityID(7, 1, Guid.Empty) }, { "e", when }, { "f", new Uri("https://server/files/7") } };
            var back = WorkflowPropertySerialization.DeserializeWorkflowProperties(WorkflowPropertySerialization.SerializeWorkflowProperties(properties));
            Assert.Equal(5, back["a"]);
            Assert.Equal("str", back["b"]);
            Assert.Null(back["c"]);
            Assert.Equal(new EntityID(7, 1, Guid.Empty), back["d"]);
            Assert.Equal(when, back["e"]);
            // DateTime equality ignores Kind, so the UTC kind needs its own check.
            Assert.Equal(DateTimeKind.Utc, ((DateTime)back["e"]).Kind);
            Assert.Equal(new Uri("https://server/files/7"), back["f"]);

            // Null is handled unevenly: serializing null yields null, while deserializing null
            // yields an empty dictionary.
            Assert.Null(WorkflowPropertySerialization.SerializeWorkflowProperties(null));
            Assert.Empty(WorkflowPropertySerialization.DeserializeWorkflowProperties(null));
        }

        [Fact]
        public void ActivitiesConditionsAndCapturesClone()
        {
            var input = new ListScriptInput("Colour", "", false, new[] { "Red", "Blue" }) { current_value = "Blue" };
            var activity = new WorkflowTransitionActivity { name = "Email", activity_data = new List<ScriptInput> { input }, error_is_critical = true };
            var activity_copy = activity.Clone();
            Assert.Equal("Email", activity_copy.name);
            Assert.True(activity_copy.error_is_critical);
            // The clone holds a different ScriptInput object that still carries current_value
            // "Blue", so the inputs are copied rather than shared.
            Assert.NotSame(input, activity_copy.activity_data.Single());
            Assert.Equal("Blue", ((ListScriptInput)activity_copy.activity_data.Single()).current_value);

            var condition = new WorkflowTransitionCondition { name = "Check", is_not = true, condition_data = new List<ScriptInput> { input } };
            var condition_copy = condition.Clone();
            Assert.True(condition_copy.is_not);
            Assert.NotSame(input, condition_copy.condition_data.Single());

            // Clone returns the base capture type, so a cast is needed to read property_name,
            // extra_data and optional; Name echoes property_name.
            var property = (WorkflowTransitionPropertyCapture)new WorkflowTransitionPropertyCapture { property_name = "Due", extra_data = "x", optional = true }.Clone();
            Assert.Equal(new object[] { "Due", "x", true }, new object[] { property.Name, property.extra_data, property.optional });
            var association = (WorkflowTransitionAssociationCapture)new WorkflowTransitionAssociationCapture { assoc_entity_type = EntityType.Contact }.Clone();
            // An association capture is named after its entity type followed by " association".
            Assert.Equal("Contact association", association.Name);
        }

        [Fact]
        public void AttributeCapturesMapToNewAttributes()
        {
            var old_id = new EntityID(5, 1, Guid.Empty);
            var capture = new WorkflowTransitionAttributeCapture { attribute = new AttributeInfo { attribute_id = old_id, name = "Old" } };
            var renamed = new AttributeInfo { attribute_id = new EntityID(50, 1, Guid.Empty), name = "New" };
            // The map is keyed by the old attribute's id. After mapping, Name follows the new
            // attribute, and a clone keeps the mapped attribute.
            capture.MapAttributes(new Dictionary<EntityID, AttributeInfo> { { old_id, renamed } }, true);
            Assert.Equal("New", capture.Name);
            Assert.Equal("New", ((WorkflowTransitionAttributeCapture)capture.Clone()).attribute.name);

            var unmapped = new WorkflowTransitionAttributeCapture { attribute = new AttributeInfo { attribute_id = new EntityID(6, 1, Guid.Empty), name = "Kept" } };
            // With false, a missing key leaves the attribute unchanged; with true, it throws.
            unmapped.MapAttributes(new Dictionary<EntityID, AttributeInfo>(), false);
            Assert.Equal("Kept", unmapped.Name);
            // Assert.Throws<Exception> needs exactly System.Exception, not a subclass, and checks
            // the exact message.
            Assert.Equal("Unable to find attribute in map!", Assert.Throws<Exception>(() => unmapped.MapAttributes(new Dictionary<EntityID, AttributeInfo>(), true)).Message);
        }

        [Fact]
        public void StatesWriteFlatJson()
        {
            var state = new AttributeEnumWorkflowState { enum_name = "Approved", description = "done", item_id = new EntityID(3, 1, Guid.Empty) };
            var json = JsonConvert.SerializeObject(state);
            var written = Newtonsoft.Json.Linq.JObject.Parse(json);
            Assert.Equal("Approved", (string)written["enum_name"]);
            Assert.Equal("done", (string)written["description"]);
            // The id is written as the number 3 under "_id", and no item_id key appears.
            Assert.Equal(3, (long)written["_id"]);
            Assert.Null(written["item_id"]);
        }
    }
}
