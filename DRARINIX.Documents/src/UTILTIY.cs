namespace DRARINIX.Documents
{
    /// <summary>
    /// The kinds of box a user adds to a publication page.
    /// </summary>
    public enum UTILTIY
    {
        TEXTBOX,
        PICTUREBOX
    }
}
