/*
 * Pins down how BExDiff.Diff trees are written out. Unchanged text passes through, insertions show
 * as {+…+} and deletions as [-…-]. The HTML form uses del and ins elements and entity-encodes the
 * text.
 */
using System.IO;
using com.sap.bi.et.BExDiff;
using Xunit;

namespace BExTests
{
    public class BExDiffTests
    {
        private static string Text(Node node, string s1, string s2)
        {
            StringWriter sw = new StringWriter();
            node.DiffOut(s1, s2, sw);
            return sw.ToString();
        }

        private static string Text(string s1, string s2)
        {
            return Text(BExDiff.Diff(s1, s2), s1, s2);
        }

        [Fact]
        public void WritesTheDifferencesAsText()
        {
            Assert.Equal("Hello{+, big+} World{+!+}", Text("Hello World", "Hello, big World!"));
            Assert.Equal("same text", Text("same text", "same text"));
            Assert.Equal("[-old-]", Text("old", ""));
            Assert.Equal("", Text("", ""));
        }

        [Fact]
        public void WritesTheDifferencesAsEncodedHtml()
        {
            StringWriter sw = new StringWriter();
            BExDiff.Diff("a<b & c", "a>b & c").DiffOutHTML("a<b & c", "a>b & c", sw);
            Assert.Equal("a<del>&lt;</del><ins>&gt;</ins>b &amp; c", sw.ToString());
        }

        [Fact]
        public void RotateReadsFromTheSecondTextToTheFirst()
        {
            Node node = BExDiff.Diff("Hello World", "Hello, big World!").Rotate();
            // After Rotate the tree is written against the texts in swapped order, and the former
            // insertions come out as deletions.
            Assert.Equal("Hello[-, big-] World[-!-]", Text(node, "Hello, big World!", "Hello World"));
        }

        [Fact]
        public void TakesTheLongestCommonStretchOverOneFoundBefore()
        {
            // The common stretch "xyz" (3 characters) wins over "ab" (2 characters), even though
            // "ab" comes first in the first text. So "ab." is deleted before "xyz" and ".ab" is
            // inserted after it.
            Assert.Equal("[-ab.-]xyz{+.ab+}", Text("ab.xyz", "xyz.ab"));
        }
    }
}
