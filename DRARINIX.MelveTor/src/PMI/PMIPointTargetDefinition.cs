/*
 * Holds the XML node for one point target definition, passed in at construction, as its only state
 * for the PMI interface.
 */
namespace DRARINIX.MelveTor.PMI
{
    public class PMIPointTargetDefinition : PMITargetDefinition, UnifiedInterop.IPMIPointTargetDefinition
    {
        private System.Xml.XmlNode PointTargetDefXMLNode;
        public PMIPointTargetDefinition(System.Xml.XmlNode PointTargetDefXMLNode_in)
        {
            this.PointTargetDefXMLNode = PointTargetDefXMLNode_in;
        }
    }
}
