using System.Collections;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// What SupportedExtensions says about a file: its filter (fileExtName), document type, file type, sub type,
    /// format processor family and the filter's extensions.
    /// </summary>
    public class FILEINFO
    {
        /// <summary>Where the models of a file come from (reported by the translator).</summary>
        public enum ITEMDATAFROM
        {
            DFROMSPECIFIEDCONFIGS = 1,
            DSHEET = 2,
            DVIEW = 3
        }

        public short eDocType = DOCUMENTTYPE.UNKNOWN;

        public string eFileType;

        public CADDOCSUBTYPE eCadDocSubType = CADDOCSUBTYPE.NONE;

        public FORMATTYPE fType = FORMATTYPE.UNKNOWN;

        /// <summary>The filter's name.</summary>
        public string fileExtName;

        /// <summary>The filter's extensions, lower case, without the dot.</summary>
        public ArrayList fileExtList = new ArrayList();

        public void Clear()
        {
            eDocType = DOCUMENTTYPE.UNKNOWN;
            eFileType = null;
            eCadDocSubType = CADDOCSUBTYPE.NONE;
            fType = FORMATTYPE.UNKNOWN;
            fileExtName = null;
            if (fileExtList == null)
                fileExtList = new ArrayList();
            fileExtList.Clear();
        }
    }
}
