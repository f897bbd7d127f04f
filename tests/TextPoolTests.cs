/*
 * Checks BExTextPoolMembersSerializer against the MEMBERS and TextEntry classes: the XML it
 * writes, reading that XML back, and telling a text pool from other XML. Pool builds three slots
 * with a null in the middle and an empty DocuExist, so nil entries and empty strings are both
 * covered. Write and Read pass the XML through a StringWriter and a StringReader.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using com.sap.bi.et.common;
using Xunit;

namespace BExTests
{
    public class TextPoolTests
    {
        private static BExDeSerHelpers.TextEntry Entry(string key, string text, string docu)
        {
            BExDeSerHelpers.TextEntry e = new BExDeSerHelpers.TextEntry();
            e.Key = key;
            e.Text = text;
            e.DocuExist = docu;
            return e;
        }

        private static string Write(BExDeSerHelpers.MEMBERS members)
        {
            StringWriter sw = new StringWriter();
            new BExTextPoolMembersSerializer().Serialize(sw, members);
            return sw.ToString();
        }

        private static BExDeSerHelpers.MEMBERS Read(string xml)
        {
            return (BExDeSerHelpers.MEMBERS)new BExTextPoolMembersSerializer().Deserialize(new StringReader(xml));
        }

        private static BExDeSerHelpers.MEMBERS Pool()
        {
            BExDeSerHelpers.MEMBERS m = new BExDeSerHelpers.MEMBERS();
            m.TextEntries = new BExDeSerHelpers.TextEntry[] { Entry("K1", "First", "X"), null, Entry("K2", "Second", "") };
            return m;
        }

        [Fact]
        public void WritesMembersWithEntriesInOrder()
        {
            XElement root = XDocument.Parse(Write(Pool())).Root;
            Assert.Equal("MEMBERS", root.Name.LocalName);
            // Entries sit in an A element under the root, with one E element per slot, including
            // the null one.
            XElement[] entries = root.Element("A").Elements().ToArray();
            Assert.All(entries, e => Assert.Equal("E", e.Name.LocalName));
            // Child names K, T and D carry Key, Text and DocuExist, in that order.
            Assert.Equal(new[] { "K", "T", "D" }, entries[0].Elements().Select(c => c.Name.LocalName));
            Assert.Equal(new[] { "K1", "First", "X" }, entries[0].Elements().Select(c => c.Value));
            // A null slot is written as an E element with xsi:nil set to true, so it keeps its
            // place in the array.
            Assert.Equal("true", (string)entries[1].Attribute(XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance")));
            Assert.Equal("K2", (string)entries[2].Element("K"));
        }

        [Fact]
        public void ReadsBackWhatWasWritten()
        {
            BExDeSerHelpers.TextEntry[] back = Read(Write(Pool())).TextEntries;
            Assert.Equal(3, back.Length);
            Assert.Equal(new[] { "K1", "First", "X" }, new[] { back[0].Key, back[0].Text, back[0].DocuExist });
            // The nil element reads back as null, and the empty DocuExist reads back as an empty
            // string rather than null.
            Assert.Null(back[1]);
            Assert.Equal(new[] { "K2", "Second", "" }, new[] { back[2].Key, back[2].Text, back[2].DocuExist });

            // An empty A element yields an empty array, not null.
            Assert.Empty(Read("<MEMBERS><A /></MEMBERS>").TextEntries);

            string noList = Write(new BExDeSerHelpers.MEMBERS());
            // A null array writes no A element at all and reads back as null, so null and empty
            // lists stay distinct.
            Assert.DoesNotContain("<A", noList);
            Assert.Null(Read(noList).TextEntries);
        }

        [Fact]
        public void TellsATextPoolFromAnotherDocument()
        {
            BExTextPoolMembersSerializer serializer = new BExTextPoolMembersSerializer();
            // The serializer accepts a MEMBERS root and refuses an X root.
            Assert.True(serializer.CanDeserialize(XmlReader.Create(new StringReader(Write(Pool())))));
            Assert.False(serializer.CanDeserialize(XmlReader.Create(new StringReader("<X/>"))));
            Assert.Throws<InvalidOperationException>(() => serializer.Deserialize(new StringReader("<X/>")));
        }
    }
}
