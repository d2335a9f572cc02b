namespace DRARINIX.MelveTor.PMI
{
    public class PMITargetDefinition : UnifiedInterop.IPMITargetDefinition
    {
        public UnifiedInterop.PMIDATUM_TARGETTYPE GetTargetType()
        {
            UnifiedInterop.PMIDATUM_TARGETTYPE outType = UnifiedInterop.PMIDATUM_TARGETTYPE.Unknown;

            switch (string.Empty)
            {
                case "Annular":
                    outType = UnifiedInterop.PMIDATUM_TARGETTYPE.Annular;
                    break;
                case "Arbitrary":
                    outType = UnifiedInterop.PMIDATUM_TARGETTYPE.Arbitrary;
                    break;
                case "Area":
                    outType = UnifiedInterop.PMIDATUM_TARGETTYPE.Area;
                    break;
                case "Circular":
                    outType = UnifiedInterop.PMIDATUM_TARGETTYPE.Circular;
                    break;
                case "Cylindrical":
                    outType = UnifiedInterop.PMIDATUM_TARGETTYPE.Cylindrical;
                    break;
                case "Line":
                    outType = UnifiedInterop.PMIDATUM_TARGETTYPE.Line;
                    break;
                case "None":
                    outType = UnifiedInterop.PMIDATUM_TARGETTYPE.None;
                    break;
                case "Point":
                    outType = UnifiedInterop.PMIDATUM_TARGETTYPE.Point;
                    break;
                case "Rectangular":
                    outType = UnifiedInterop.PMIDATUM_TARGETTYPE.Rectangular;
                    break;
                default:
                    outType = UnifiedInterop.PMIDATUM_TARGETTYPE.Unknown;
                    break;
            }

            return outType;
        }
    }
}
