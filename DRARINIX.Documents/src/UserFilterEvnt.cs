using System.Collections;

namespace DRARINIX.Documents
{
    /// <summary>
    /// Hands the files FileSearch found in one folder to the searcher for filtering.
    /// </summary>
    public delegate void UserFilterEvnt(ArrayList files);
}
