/*
 * Runs one of three command-line modes picked by the arguments. The members mode prints each entry
 * of an XML text pool as tab-separated fields, then writes the whole pool back as XML. The diff
 * and html modes read two files, build a difference tree with BExDiff.Diff and print it as
 * marked-up text or as HTML. Exit code 1 means the file is not a text pool, and 2 means the
 * arguments match no mode.
 */
using System;
using System.IO;
using System.Xml;
using com.sap.bi.et.BExDiff;
using com.sap.bi.et.common;

namespace BExExample
{
    // Shows both libraries at work: members FILE | diff FILE1 FILE2 | html FILE1 FILE2
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "members")
            {
                return Members(args[1]);
            }
            if (args.Length == 3 && (args[0] == "diff" || args[0] == "html"))
            {
                string s1 = File.ReadAllText(args[1]);
                string s2 = File.ReadAllText(args[2]);
                // The tree is printed against the same two strings, in the same order they were
                // passed to Diff.
                Node node = BExDiff.Diff(s1, s2);
                if (args[0] == "diff")
                {
                    node.DiffOut(s1, s2, Console.Out);
                }
                else
                {
                    node.DiffOutHTML(s1, s2, Console.Out);
                }
                Console.WriteLine();
                return 0;
            }
            Console.Error.WriteLine("usage: example members FILE | diff FILE1 FILE2 | html FILE1 FILE2");
            return 2;
        }

        private static int Members(string file)
        {
            BExTextPoolMembersSerializer serializer = new BExTextPoolMembersSerializer();
            BExDeSerHelpers.MEMBERS members;
            using (XmlReader reader = XmlReader.Create(file))
            {
                // Checking first reports a foreign root element, where Deserialize would throw
                // InvalidOperationException, as the tests show.
                if (!serializer.CanDeserialize(reader))
                {
                    Console.WriteLine(file + " is not a text pool");
                    return 1;
                }
                members = (BExDeSerHelpers.MEMBERS)serializer.Deserialize(reader);
            }
            // A pool with no list element reads back with null TextEntries, and nil slots read
            // back as null, so both are skipped.
            if (members.TextEntries != null)
            {
                foreach (BExDeSerHelpers.TextEntry entry in members.TextEntries)
                {
                    if (entry != null)
                    {
                        Console.WriteLine(entry.Key + "\t" + entry.Text + "\t" + entry.DocuExist);
                    }
                }
            }
            serializer.Serialize(Console.Out, members);
            Console.WriteLine();
            return 0;
        }
    }
}
