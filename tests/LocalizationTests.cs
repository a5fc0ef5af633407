/*
 * Checks that the two resource classes return their English texts and that every string property
 * has a value. Each test then sets the static Culture to German and still expects the English
 * text, which shows a fall back to the neutral resources. The finally block resets Culture to null
 * so that other tests read with the default culture.
 */
using System;
using System.Globalization;
using System.Linq;
using Dorderia.Library.Localization.WPFControls;
using Dorderia.Library.Localization.WPFSyntaxHighlighter;
using Xunit;

namespace Dorderia.Library.Tests
{
    public class LocalizationTests
    {
        // Every text property of the class finds its key in the embedded resources.
        private static void AssertEveryTextPresent(Type resourceClass)
        {
            // Filtering on string skips non-text properties such as Culture, so only resource
            // texts are read.
            var texts = resourceClass.GetProperties().Where(p => p.PropertyType == typeof(string));
            // GetValue with null reads a static property, and the property name becomes the
            // failure message so that a missing key is named.
            Assert.All(texts, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
        }

        [Fact]
        public void WPFControlsTextsComeFromTheNeutralResources()
        {
            try
            {
                Assert.Equal("Added Counters:", WPFControlsLang.AddedCounters);
                Assert.Equal("All Files (*.*)|*.*", WPFControlsLang.AllFiles);
                Assert.Equal("Item", WPFControlsLang.EditItem);
                Assert.Equal("Path is null or empty or contains invalid values", WPFControlsLang.InvalidPath);
                // The template fills its six placeholders in order, and passing 1 to 6 shows which
                // count lands on which line.
                Assert.Equal(
                    "Exceptions:\nTracked - 1,\nPublished - 2,\nDispatcher unhandled - 3, \n" +
                    "Domain unhandled w/terminating - 4,\nDomain unhandled w/o terminating - 5,\nHandled by WPF - 6",
                    string.Format(WPFControlsLang.ExceptionsTemplate, 1, 2, 3, 4, 5, 6));
                AssertEveryTextPresent(typeof(WPFControlsLang));

                WPFControlsLang.Culture = new CultureInfo("de-DE");
                Assert.Equal("Cancel", WPFControlsLang.Cancel);
            }
            finally
            {
                WPFControlsLang.Culture = null;
            }
        }

        [Fact]
        public void WPFSyntaxHighlighterTextsComeFromTheNeutralResources()
        {
            try
            {
                Assert.Equal("Highlight", WPFSyntaxHighlighterLang.Hightlight);
                Assert.Equal("to Clipboard", WPFSyntaxHighlighterLang.ToClipboard);
                Assert.Equal("Size", WPFSyntaxHighlighterLang.Size);
                AssertEveryTextPresent(typeof(WPFSyntaxHighlighterLang));

                WPFSyntaxHighlighterLang.Culture = new CultureInfo("de-DE");
                Assert.Equal("Word Wrap", WPFSyntaxHighlighterLang.WordWrap);
            }
            finally
            {
                WPFSyntaxHighlighterLang.Culture = null;
            }
        }
    }
}
