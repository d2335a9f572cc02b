/*
 * Each member carries a StringValue text used as its shown or stored name. For most members that
 * text is simply the CAD system's name.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// CAD systems whose standard view orientation the display can follow.
    /// </summary>
    public enum VIEW_AS_CAD_TYPE
    {
        /// <summary>
        /// The generic member is shown as "Default", not under its member name.
        /// </summary>
        [StringValue("Default")]
        GENERIC_CAD,
        [StringValue("AutoCAD")]
        AutoCAD,
        [StringValue("AutoCAD Architecture")]
        AutoCADArchitecture,
        [StringValue("CATIA V5")]
        CATIAV5,
        [StringValue("DesignBase")]
        DesignBase,
        [StringValue("MicroStation")]
        MicroStation,
        [StringValue("Rhino")]
        Rhino,
        [StringValue("SolidDesigner")]
        SolidDesigner,
        [StringValue("Unigraphics")]
        UNIGRAPHICS
    }
}
