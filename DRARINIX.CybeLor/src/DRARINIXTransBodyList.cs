using System.Collections.Generic;
using DRARINIX.Drivers;

namespace DRARINIX.CybeLor
{
    /// <summary>
    /// The transformed copies of kernel bodies that a section works on. DeleteAllBodies deletes
    /// them from the kernel session once the section no longer needs them.
    /// </summary>
    public class DRARINIXTransBodyList
    {
        private readonly List<int> m_Bodies = new List<int>();

        public void AddBody(int body)
        {
            m_Bodies.Add(body);
        }

        public void DeleteAllBodies()
        {
            foreach (int body in m_Bodies)
            {
                PsUtility.DeleteEntity(body);
            }
            m_Bodies.Clear();
        }
    }
}
