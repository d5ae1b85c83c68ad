/*
 * Exercises the template and condition language. Tokenizer splits text into tokens between
 * terminators, Parser builds a clause tree, and Print or IsTrue evaluates that tree against a
 * variable map. DictionaryEngine is the smallest PropertyExpressionEngine: it resolves entity ids
 * from a dictionary, so property paths can hop from one entity to another. Print is internal and
 * is also called from EmailTemplateTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Expressions;
using Contracts.Expressions.Clauses;
using Contracts.Expressions.Properties;
using Xunit;

namespace Contracts.Tests
{
    /// <summary>The smallest engine a caller supplies: entities by id from a dictionary.</summary>
    internal class DictionaryEngine : PropertyExpressionEngine
    {
        /// <summary>
        /// GetEntityByType ignores the type and database and looks only here, by id.
        /// </summary>
        public readonly Dictionary<EntityID, ISynergyEntity> entities = new Dictionary<EntityID, ISynergyEntity>();

        public override void Setup()
        {
        }

        public override ISynergyEntity GetEntityByType(EntityID id, Type t, IDatabase db)
        {
            // A null id returns null before the lookup, since Dictionary.TryGetValue throws on a
            // null key.
            return id != null && entities.TryGetValue(id, out var entity) ? entity : null;
        }
    }

    // J3: templates and conditions
    public class ExpressionTests
    {
        internal static string Print(string template, Dictionary<string, object> map, PropertyExpressionEngine engine = null)
        {
            // The template is tokenized with the parser's own terminators, then parsed with the
            // given engine, which may be null.
            var tokens = Tokenizer.Tokenize(template, Parser.START_TERMINATOR, Parser.END_TERMINATOR);
            return Parser.Parse(tokens, new ParserParameters { engine = engine }).Print(map);
        }

        private static bool IsTrue(string condition, Dictionary<string, object> map)
        {
            return Parser.TokenizeAndParseComparison(condition, condition, new ParserParameters()).IsTrue(map);
        }

        [Fact]
        public void TemplatePrintsVariablesAndBranches()
        {
            Assert.Equal("Hello Ann!", Print("Hello $name!", new Dictionary<string, object> { { "name", "Ann" } }));

            // Branches are tried in order, and else catches a value matching neither condition.
            var template = "{if $x = 1}A{elseif $x = 2}B{else}C{endif}";
            Assert.Equal("A", Print(template, new Dictionary<string, object> { { "x", 1 } }));
            Assert.Equal("B", Print(template, new Dictionary<string, object> { { "x", 2 } }));
            Assert.Equal("C", Print(template, new Dictionary<string, object> { { "x", 3 } }));
        }

        [Fact]
        public void IfBlocksHoldCommandsAndEnd()
        {
            var map = new Dictionary<string, object> { { "x", 1 }, { "y", 2 } };
            // Each nested if needs its own endif; the inner output B prints before the outer
            // literal A.
            Assert.Equal("BA", Print("{if $x = 1}{if $y = 2}B{endif}A{endif}", map));

            // simple_parser handles a command the parser itself does not take, here turning {name}
            // into a literal showing the name. It works in both an if branch and an else branch.
            var simple = new ParserParameters { simple_parser = (name, tokens, parameters) => new LiteralClause("<" + name + ">", parameters) };
            Assert.Equal("<name>!", Parser.Parse(Tokenizer.Tokenize("{if $x = 1}{name}{endif}!", "{", "}"), simple).Print(map));
            Assert.Equal("<name>!", Parser.Parse(Tokenizer.Tokenize("{if $x = 2}A{else}{name}{endif}!", "{", "}"), simple).Print(map));

            // Terminators can be several characters and differ from each other. Text and command
            // contents come out as alternating tokens, with the terminators removed.
            Assert.Equal(new[] { "A", "x", "B", "y", "C" }, Tokenizer.Tokenize("A<%x>B<%y>C", "<%", ">").Select(t => t.token));
        }

        [Fact]
        public void ConditionsCombineComparisons()
        {
            // The string comparison ignores case, since Open matches open.
            Assert.True(IsTrue("$Status = \"Open\" AND $Priority != 1", new Dictionary<string, object> { { "Status", "open" }, { "Priority", 2 } }));
            Assert.True(IsTrue("($x = 1 OR $x = 2) AND $y = 3", new Dictionary<string, object> { { "x", 2 }, { "y", 3 } }));
            Assert.False(IsTrue("($x = 1 OR $x = 2) AND $y = 3", new Dictionary<string, object> { { "x", 4 }, { "y", 3 } }));
        }

        [Fact]
        public void NotAppliesToItsOwnComparisonOrGroup()
        {
            var map = new Dictionary<string, object> { { "x", 1 }, { "y", 2 } };
            // ! binds to the nearest comparison, so !$x = 1 AND $y = 2 reads as (not true) and
            // true, which is false.
            Assert.False(IsTrue("!$x = 1 AND $y = 2", map));
            Assert.True(IsTrue("!$x = 5 OR $y = 9", map));
            // With brackets, ! negates the whole group.
            Assert.False(IsTrue("!($x = 1 AND $y = 2)", map));
            Assert.True(IsTrue("$y = 2 AND !$x = 3", map));
        }

        [Fact]
        public void AndOrInsideWordsAreText()
        {
            // AND and OR inside words such as Andrew and order are read as text, not as operators.
            Assert.True(IsTrue("$name = Andrew", new Dictionary<string, object> { { "name", "Andrew" } }));
            Assert.True(IsTrue("$order = 1", new Dictionary<string, object> { { "order", 1 } }));
        }

        [Fact]
        public void FunctionsTestValueAndPresence()
        {
            // HasValue is false for an empty string. Exists takes a bare name and asks only
            // whether the key is in the map, so a null value still counts.
            Assert.False(IsTrue("HasValue($x)", new Dictionary<string, object> { { "x", "" } }));
            Assert.True(IsTrue("HasValue($x)", new Dictionary<string, object> { { "x", "a" } }));
            Assert.True(IsTrue("Exists(x)", new Dictionary<string, object> { { "x", null } }));
            Assert.False(IsTrue("Exists(x)", new Dictionary<string, object>()));
        }

        [Fact]
        public void MalformedConditionThrowsWithMessage()
        {
            var map = new Dictionary<string, object>();
            // A missing right side or an unclosed bracket throws with a message. A bare variable
            // with no comparison throws ParserException in particular.
            Assert.NotEmpty(Assert.ThrowsAny<Exception>(() => IsTrue("$x =", map)).Message);
            Assert.NotEmpty(Assert.ThrowsAny<Exception>(() => IsTrue("($x = 1", map)).Message);
            Assert.IsType<ParserException>(Assert.ThrowsAny<Exception>(() => IsTrue("$x", map)));
        }

        [Fact]
        public void CommandAttributesAreParsed()
        {
            // Quoted name=value pairs come back as a dictionary with the quotes removed.
            var attributes = Parser.ParseCommandAttributes("name=\"x\" size=\"3\"");
            Assert.Equal("x", attributes["name"]);
            Assert.Equal("3", attributes["size"]);
        }

        [Fact]
        public void EngineFollowsPropertyPathsAndIds()
        {
            var engine = new DictionaryEngine();
            var contact = new ContactInfo { id = new EntityID(7, 1, Guid.Empty), first_name = "Ann", last_name = "Lee" };
            contact.attributes = new List<AttributeInfo>
            {
                new AttributeInfo { name = "Active", type = AttributeType.YesNo, value = AttributeValue.CreateNewValue(AttributeType.YesNo, AttributeYesNo.Yes) }
            };
            engine.entities[contact.id] = contact;
            var folder = new ProjectFolder { folder_id = new EntityID(3, 1, Guid.Empty), folder_name = "Plans", user_id = contact.id };

            Assert.Equal("Dear Ann", Print("Dear {Contact.FirstName}", new Dictionary<string, object> { { "Contact", contact } }, engine));
            // The map key is matched without regard to case, so contact finds Contact.
            Assert.Equal("Dear Ann", Print("Dear {contact.FirstName}", new Dictionary<string, object> { { "Contact", contact } }, engine));
            // CreatedBy takes the folder's user_id and fetches the contact through the engine
            // before LastName is read.
            Assert.Equal("Lee", Print("{Folder.CreatedBy.LastName}", new Dictionary<string, object> { { "Folder", folder } }, engine));
            // A yes/no attribute is reached by its name like a property and prints as Yes.
            Assert.Equal("Yes", Print("{Contact.Active}", new Dictionary<string, object> { { "Contact", contact } }, engine));

            var guid = Guid.NewGuid();
            // A Guid value with no property path prints its standard text form.
            Assert.Equal(guid.ToString(), Print("{Key}", new Dictionary<string, object> { { "Key", guid } }, engine));
            var blank = new ParserParameters { engine = engine, return_blank_after_failed_prop_match = true };
            var stamps = new Dictionary<string, object> { { "Job", contact }, { "JobStamp", "J-1" } };
            // Even with return_blank_after_failed_prop_match set and a Job entity in the map,
            // {JobStamp} prints its own map value.
            Assert.Equal("J-1", Parser.Parse(Tokenizer.Tokenize("{JobStamp}", "{", "}"), blank).Print(stamps));
        }

        [Fact]
        public void VisibleAttributesFollowTheirConstraints()
        {
            var attributes = new List<AttributeInfo>
            {
                new AttributeInfo { name = "Kind", type = AttributeType.String, value = new AttributeValue("Car") },
                new AttributeInfo { name = "Wheels", visibility_constraint = new AttributeConstraint { id = 1, constraint = "$Kind = Car" } },
                new AttributeInfo { name = "Sails", visibility_constraint = new AttributeConstraint { id = 2, constraint = "$Kind = Boat" } },
            };
            // Each visibility_constraint is evaluated against the other attributes' values,
            // starting from an empty clause dictionary. Kind is Car, so Wheels shows and Sails is
            // hidden. Kind has no constraint and stays visible.
            var visible = AttributeHelper.GetVisibleAttributes(attributes, new Dictionary<long, BooleanClause>());
            Assert.Equal(new[] { "Kind", "Wheels" }, visible.Select(a => a.name));
        }
    }
}
