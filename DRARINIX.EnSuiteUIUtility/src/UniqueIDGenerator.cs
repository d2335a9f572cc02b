using System.Collections.Generic;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Hands out positive ids that are unique while in use (tree nodes, GL objects, display
    /// lists); a deleted id can be handed out again.
    /// </summary>
    public static class UniqueIDGenerator
    {
        private static readonly object s_lock = new object();
        private static readonly HashSet<int> s_used = new HashSet<int>();
        private static int s_next = 1;

        public static int GetUniqueTag()
        {
            return GetUniqueTags(1);
        }

        /// <summary>
        /// Takes count ids in a row and returns the first.
        /// </summary>
        public static int GetUniqueTags(int count)
        {
            lock (s_lock)
            {
                int first = s_next;
                for (int i = 0; i < count; i++)
                    s_used.Add(first + i);
                s_next = first + count;
                return first;
            }
        }

        public static void DeleteUniqueId(int id)
        {
            lock (s_lock)
            {
                s_used.Remove(id);
                if (s_used.Count == 0)
                    s_next = 1;
            }
        }

        /// <summary>
        /// Frees every id.
        /// </summary>
        public static void ResetUniqueTags()
        {
            lock (s_lock)
            {
                s_used.Clear();
                s_next = 1;
            }
        }
    }
}
