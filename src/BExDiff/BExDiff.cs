using System;

namespace com.sap.bi.et.BExDiff
{
    using System;
    using System.IO;
    using System.Collections;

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
            // Tail is left as it is.
            if (mid != null) mid = mid.Rotate();
            if (before != null) before = before.Rotate();
            if (after != null)	after = after.Rotate();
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

}
