namespace DRARINIX.Documents
{
    /// <summary>
    /// The page templates of a publication (tabs "template1" to "template5" of a page): 1 and 2 with heading,
    /// description and picture, 3 with heading and description, 4 with description, 5 empty.
    /// </summary>
    public enum TEMPLATES
    {
        TEMPLATE_1,
        TEMPLATE_2,
        TEMPLATE_3,
        TEMPLATE_4,
        TEMPLATE_5
    }
}
