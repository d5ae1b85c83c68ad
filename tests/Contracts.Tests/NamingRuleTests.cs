/*
 * Checks how NamingRulesHelper parses naming-rule patterns, and how NamingRuleSet maps extensions
 * and copies itself. Round-bracket and square-bracket tags are told apart, each "*" wildcard gets
 * a numbered key, and curly counter tags come back lowercased.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Xunit;

namespace Contracts.Tests
{
    // J10: naming rules
    public class NamingRuleTests
    {
        [Fact]
        public void RulesSplitIntoCaptures()
        {
            // Each "*" becomes a FreeText capture keyed "*" plus its index. Bracket tags are keyed
            // by their text, brackets included. The "-" gets no capture, and keys follow the
            // rule's order.
            var captures = NamingRulesHelper.GetCaptureParts("*-(Job)[Seq]*");
            Assert.Equal(new[] { NamingRuleCaptureType.FreeText, NamingRuleCaptureType.RoundBrackets, NamingRuleCaptureType.SquareBrackets, NamingRuleCaptureType.FreeText }, captures.Values);
            Assert.Equal(new[] { "*0", "(Job)", "[Seq]", "*1" }, captures.Keys);

            // A tag maps to true when it is in round brackets and to false when it is in square
            // brackets.
            Assert.Equal(new Dictionary<string, bool> { { "(Job)", true }, { "[Seq]", false } }, NamingRulesHelper.GetTagParts("*-(Job)[Seq]*"));
            Assert.Equal(new[] { "Job", "Seq" }, NamingRulesHelper.GetTagsNoBrackets("*-(Job)[Seq]*"));
        }

        [Fact]
        public void CounterTagsNameTheirAttributes()
        {
            var counters = NamingRulesHelper.GetCounterAttributes("{Job.Number}-{Counter}");
            // Keys are lowercased; the dotted tag maps to true and the plain one to false.
            Assert.Equal(new Dictionary<string, bool> { { "job.number", true }, { "counter", false } }, counters);
            Assert.Equal("$Job.Number=7$", NamingRulesHelper.GetFormattedCounterAttributePart("Job.Number", new AttributeValue(7)));
            // A null value leaves nothing between "=" and the closing "$".
            Assert.Equal("$Counter=$", NamingRulesHelper.GetFormattedCounterAttributePart("Counter", (AttributeValue)null));
        }

        [Fact]
        public void RuleSetsMapByExtension()
        {
            var rules = new List<NamingRule> { new NamingRule { rule = "*" } };
            // Extensions are split on ";" and a leading dot is dropped, so ".dwg;pdf" gives the
            // keys "dwg" and "pdf". A set without extensions goes into AnyExtension. The set
            // without rules is left out, so "doc" never appears.
            var drawings = new NamingRuleSet { id = new EntityID(1, 1, Guid.Empty), extensions = ".dwg;pdf", rules = rules };
            var any = new NamingRuleSet { id = new EntityID(2, 1, Guid.Empty), rules = rules };
            var empty = new NamingRuleSet { id = new EntityID(3, 1, Guid.Empty), extensions = "doc" };

            var map = NamingRulesHelper.GetExtensionToNamingRuleSetIdsMap(new[] { drawings, any, empty });
            Assert.Equal(new[] { drawings.id }, map.SpecificExtensions["dwg"]);
            Assert.Equal(new[] { drawings.id }, map.SpecificExtensions["pdf"]);
            Assert.Equal(new[] { any.id }, map.AnyExtension);
            Assert.False(map.SpecificExtensions.ContainsKey("doc"));
        }

        [Fact]
        public void RuleSetCopiesWithOrWithoutIds()
        {
            var set = new NamingRuleSet { id = new EntityID(1, 1, Guid.Empty), extensions = "dwg", set_name = "Drawings", rules = new List<NamingRule> { new NamingRule { id = new EntityID(5, 1, Guid.Empty), rule = "(Job)-*", rule_order = 2 } } };
            // Copy(false) clears the IDs of the set and its rules but copies rule text into a new
            // list. Copy(true) keeps the IDs.
            var copy = set.Copy(false);
            Assert.Null(copy.id);
            Assert.Null(copy.rules.Single().id);
            Assert.Equal("(Job)-*", copy.rules.Single().rule);
            Assert.NotSame(set.rules, copy.rules);
            Assert.Equal(set.rules.Single().id, set.Copy(true).rules.Single().id);
            Assert.Equal("Drawings", set.Copy(true).set_name);
        }
    }
}
