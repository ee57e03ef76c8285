/*
 * Holds a server's checks in a private list kept in the order add received them; count and both
 * enumerators read that same list directly, so foreach yields checks in insertion order.
 */
using System.Collections.Generic;

namespace ServerCheck.Model
{
    public class CheckList : IEnumerable<Check>
    {
        private List<Check> checks = null;

        public CheckList()
        {
            this.checks = new List<Check>();
        }

        /// <summary>
        /// Duplicates and null are accepted as given; nothing is filtered.
        /// </summary>
        public void add(Check check)
        {
            checks.Add(check);
        }

        public int count()
        {
            return checks.Count;
        }

        #region IEnumerable<Check> Members

        public IEnumerator<Check> GetEnumerator()
        {
            return checks.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return checks.GetEnumerator();
        }

        #endregion
    }

}
