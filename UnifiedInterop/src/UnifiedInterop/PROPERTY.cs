using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    [ComVisible(true)]
    public enum PROPERTY
    {
         /// <summary>
         /// Values count up from NAME = 0; adding entries anywhere but the end renumbers later
         /// properties for COM callers.
         /// </summary>
         NAME = 0, //document name
         LOCATION,
         SIZE,
         VERSION, //document version
         SOURCE, //first saved as or imported from?
         UNITS,
         PLATFORM, //CATIA/CREO/NX/SW/SE from where the file has been ported
         CREATEDBY, //package/part
         DOCTYPE, //part/assembly
         COLOR,
         VISIBILITY,
         LAYER,
         STATUS,
         PSEUDO,
         PARTNUMBER, //part number information for the ported model
         MATERIALTYPE, //material information for the ported model
         IDENTIFIER, //identifier used in native CAD system (if any)
         /// <summary>
         /// Entries without comments keep their place; their meaning is defined by whoever reads
         /// them.
         /// </summary>
         PERSISTANTID_PRIMARY,
         DOC_UUID,
         TRANSPARENCY,
         ISFLEXIBLE,
         NOTES, //User notes
         NATIVECAD_NAME, //Name of the part as in the native CAD system (software independent of the actual CAD workspace name)
         DOC_SAVED_TIMESTAMP, //Time stamp when the doc is saved with CoreDRARINIX.Save API
         /// <summary>
         /// Appended last, so earlier values stay stable.
         /// </summary>
         TRANSFORMATION_MATRIX, //Transformation matrix (documentspace/worldspace)
    }
}
