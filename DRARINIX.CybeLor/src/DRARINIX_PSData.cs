/*
 * Stores a pick-data type through SetPickDataType and hands it back unchanged through the
 * DATAOBJTYPE property of the IPickDataObject interface.
 */
namespace DRARINIX.CybeLor
{
    public class DRARINIX_PSData: MelveTor.IPickDataObject    {
        private UnifiedInterop.PICKDATATYPE m_pickDataType;
        public void SetPickDataType(UnifiedInterop.PICKDATATYPE dataType)
        {
            m_pickDataType = dataType;
        }
        public UnifiedInterop.PICKDATATYPE DATAOBJTYPE
        {
            get
            {
                return m_pickDataType;
            }
        }
    }
}
