namespace com.sap.bi.et.BExDiff
{
    using System;
    using System.IO;
    using System.Collections;
    using System.Net;

    internal class BExDiffConst
    {
        public const int	MINMATCH = -2;
    }

    //---------------------------------------------------------------------------
    // Match comparer class used to sort the list of found matchs
    //---------------------------------------------------------------------------
    public class MatchComparer : IComparer 
    {
        /// <summary>
        /// Orders matches by the length of A only, shortest first, so sorting puts the longest
        /// match last. Both arguments must be Match objects, or the cast throws.
        /// </summary>
        public int Compare(Object a,Object b)
        {
            if (((Match)a).A.Length > ((Match)b).A.Length)
            {
                return 1;
            }
            else if (((Match)a).A.Length == ((Match)b).A.Length)
            {
                // Equal lengths compare as equal, so the comparer sets no order among matches of
                // the same length.
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }
          
    //---------------------------------------------------------------------------
    // A recursive node containing a link to this level's match and branches to lower level partitions (before and after)
    //---------------------------------------------------------------------------
    public class Node
    {
        public Match tail;
        public Match mid;
        public Node before;
        public Node after;
        
        //---------------------------------------------------------------------------
        public Node Rotate () 
        {
            // Each child is replaced by what its own Rotate returns rather than rotated in place.
            if (mid != null) mid = mid.Rotate();
            if (before != null) before = before.Rotate();
            if (after != null)	after = after.Rotate();
            if (tail != null)	tail = tail.Rotate();
            return this;
        }
        public Node () 
        {
        }
        public Node (Match u) 
        {
            mid = u;
        }
        public void DiffOut(string s1,string s2,TextWriter tw) 
        {
            // Before, mid, after and then tail are written in that order so the output follows the
            // text from start to end. Any null branch is skipped.
            if (before != null)	before.DiffOut(s1,s2,tw);
            if (mid != null)		mid.DiffOut	(s1,s2,tw);
            if (after != null)	after.DiffOut	(s1,s2,tw);
            if (tail != null)		tail.DiffOut	(s1,s2,tw);
        }

        //---------------------------------------------------------------------------
        public void DiffOutHTML(string s1,string s2,TextWriter tw) 
        {
            // Uses the same order as DiffOut, so the plain text and HTML output list the parts
            // alike.
            if (before != null)	before.DiffOutHTML(s1,s2,tw);
            if (mid != null)		mid.DiffOutHTML	(s1,s2,tw);
            if (after != null)	after.DiffOutHTML	(s1,s2,tw);
            if (tail != null)		tail.DiffOutHTML	(s1,s2,tw);
        }
    }

    //---------------------------------------------------------------------------
    // A stretch of one text: where it starts and how many characters it holds
    //---------------------------------------------------------------------------
    public class Section
    {
        public int Start;
        public int Length;

        public Section (int start,int length) 
        {
            Start = start;
            Length = length;
        }
    }

    //---------------------------------------------------------------------------
    // A stretch A of the first text and a stretch B of the second: common text, or a change
    //---------------------------------------------------------------------------
    public class Match
    {
        public Section A;
        public Section B;

        public Match (Section a,Section b) 
        {
            A = a;
            B = b;
        }

        //---------------------------------------------------------------------------
        public Match Rotate () 
        {
            return new Match(B,A);
        }

        public void DiffOut(string s1,string s2,TextWriter tw) 
        {
            Write(s1,s2,tw,false);
        }

        //---------------------------------------------------------------------------
        public void DiffOutHTML(string s1,string s2,TextWriter tw) 
        {
            Write(s1,s2,tw,true);
        }

        //---------------------------------------------------------------------------
        private void Write(string s1,string s2,TextWriter tw,bool html) 
        {
            string a = s1.Substring(A.Start,A.Length);
            string b = s2.Substring(B.Start,B.Length);
            if (html)
            {
                a = WebUtility.HtmlEncode(a);
                b = WebUtility.HtmlEncode(b);
            }
            // Common text is written as it is; a change writes what is removed, then what is added.
            if (a == b)
            {
                tw.Write(a);
                return;
            }
            if (a.Length > 0)	tw.Write(html ? "<del>" + a + "</del>" : "[-" + a + "-]");
            if (b.Length > 0)	tw.Write(html ? "<ins>" + b + "</ins>" : "{+" + b + "+}");
        }
    }

    //---------------------------------------------------------------------------
    // Builds the Node tree of two texts around their longest common stretches
    //---------------------------------------------------------------------------
    public class BExDiff
    {
        public static Node Diff(string s1,string s2) 
        {
            Node n = Diff(s1,0,s1.Length,s2,0,s2.Length);
            return n != null ? n : new Node();
        }

        //---------------------------------------------------------------------------
        // The region is s1[a0..a1) and s2[b0..b1); an empty region gives no node
        //---------------------------------------------------------------------------
        private static Node Diff(string s1,int a0,int a1,string s2,int b0,int b1) 
        {
            if (a0 == a1 && b0 == b1) return null;
            ArrayList matches = new ArrayList();
            for (int i = a0; i < a1; i++)
            {
                for (int j = b0; j < b1; j++)
                {
                    // Only a stretch that cannot grow to the left is collected, taken as far as it goes.
                    if (s1[i] != s2[j] || (i > a0 && j > b0 && s1[i-1] == s2[j-1])) continue;
                    int len = 1;
                    while (i + len < a1 && j + len < b1 && s1[i+len] == s2[j+len]) len++;
                    matches.Add(new Match(new Section(i,len),new Section(j,len)));
                }
            }
            if (matches.Count == 0)
            {
                Node change = new Node();
                change.tail = new Match(new Section(a0,a1-a0),new Section(b0,b1-b0));
                return change;
            }
            matches.Sort(new MatchComparer());
            Match m = (Match)matches[matches.Count-1];
            Node node = new Node(m);
            node.before = Diff(s1,a0,m.A.Start,s2,b0,m.B.Start);
            node.after = Diff(s1,m.A.Start+m.A.Length,a1,s2,m.B.Start+m.B.Length,b1);
            return node;
        }
    }

}
