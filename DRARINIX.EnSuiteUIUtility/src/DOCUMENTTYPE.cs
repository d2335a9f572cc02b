/*
 * Fixed short numbers from 0 to 22, one for each kind of document; because they are const fields
 * of a public, non-sealed class, they read as plain shorts and a subclass can declare more numbers
 * beside them.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Document type numbers: the DocType of SupportedDocuments, IDocument.GetDocumentType and FILEINFO.eDocType.
    /// A product may derive its own class to add types.
    /// </summary>
    public class DOCUMENTTYPE
    {
        /// <summary>
        /// Zero is also the default of an unset short, so a document-type field that was never
        /// assigned reads as UNKNOWN.
        /// </summary>
        public const short UNKNOWN = 0;
        public const short STARTUP = 1;
        public const short CAD3D = 2;
        public const short CAD2D = 3;
        public const short TESSELATION = 4;
        public const short IMAGE = 5;
        public const short POINTCLOUD = 6;
        public const short FORMAT = 7;
        public const short UPDATE = 8;
        public const short BROWSER = 9;
        public const short HELP = 10;
        public const short SUPPORT = 11;
        public const short BATCH = 12;
        public const short MODELCOMPARE = 13;
        public const short LARGEASSEMBLY = 14;
        public const short HIERARCHY = 15;
        public const short ESPUBLISH = 16;
        public const short SEARCH = 17;
        public const short WPFASSEMBLYCOMPARE = 18;
        public const short PRODUCTINFO = 19;
        public const short COLLABORATION = 20;
        public const short BILLOFMATERIALS = 21;
        public const short ASSEMBLYCOMPARE = 22;

        public DOCUMENTTYPE()
        {
        }
    }
}
