/*
 * Checks the stock email templates: their name, subject and category, and the variables each
 * template name offers. It also checks that a template's subject and body print through the
 * expression parser with the dictionary-backed engine from ExpressionTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Xunit;

namespace Contracts.Tests
{
    // J4: email templates
    public class EmailTemplateTests
    {
        [Fact]
        public void StockTemplateAndItsVariables()
        {
            var template = EmailTemplate.StockTemplates.IssuedFilesReceipt;
            Assert.Equal("IssuedFilesReceipt", template.name);
            Assert.Equal("{JobStamp} Issued Files Receipt", template.subject);
            Assert.Equal(EmailTemplateCategory.File, template.category);

            // An unknown template name still returns nine variables.
            var common = EmailTemplateVariables.GetVariables("Nope");
            Assert.Equal(9, common.Count);
            var own = EmailTemplateVariables.GetVariables("NewForumPost").Select(v => v.name).ToList();
            Assert.Contains("{Category}", own);
            Assert.Contains("{To_Name}", own);
        }

        [Fact]
        public void StockTemplatesResolveThroughTheirVariables()
        {
            var engine = new DictionaryEngine();
            var post = EmailTemplate.StockTemplates.NewForumPost;
            var map = new Dictionary<string, object> { { "Category", "General" }, { "Topic", "Hello" } };
            // The subject's Category and Topic variables are filled from the map by their bare
            // names.
            Assert.Equal("A post has been added to General/Hello", ExpressionTests.Print(post.subject, map, engine));

            var notification = EmailTemplate.StockTemplates.IssueFileSetNotification;
            // The map key comes from the variable typed IssuedFileSet with its braces trimmed, so
            // the test holds no hard-coded variable name.
            var set_name = EmailTemplateVariables.GetVariables(notification.name).First(v => v.type == typeof(IssuedFileSet)).name.Trim('{', '}');
            var set = new IssuedFileSet { name = "Tender", description = "For pricing" };
            var body = ExpressionTests.Print(notification.data, new Dictionary<string, object> { { set_name, set } }, engine);
            Assert.Contains("Name: Tender<BR/>", body);
            // The expected fragments show that the body reads the set's name and description and
            // separates lines with <BR/>.
            Assert.Contains("Description: For pricing <BR/>", body);
        }
    }
}
