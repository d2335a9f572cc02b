using PLMComponents.Parasolid;
using PLMComponents.Parasolid.PK_;
using PLMComponents.Parasolid.PK_.Unsafe;

namespace DRARINIX.Drivers
{
    /// <summary>
    /// Enumeration of the sub-type of holes
    /// </summary>
    public enum HoleType
    {
        /// <summary>
        /// Each member matches one of the settings interfaces below; UNKNOWN has none.
        /// </summary>
        SIMPLE_HOLE,
        SIMPLE_DRILLED_HOLE,
        TAPERED_HOLE,
        TAPERED_DRILLED_HOLE,
        COUNTER_BORED_HOLE,
        COUNTER_BORED_DRILLED_HOLE,
        COUNTER_SUNK_HOLE,
        COUNTER_SUNK_DRILLED_HOLE,
        COUNTER_DRILLED_HOLE,
        COUNTER_DRILLED_DRILLED_HOLE,
        UNKNOWN
    }

    /// <summary>
    /// Enumeration of Body type
    /// </summary>
    public enum BODYTYPE
    {
        /// <summary>
        /// Body is a solid body
        /// </summary>
        solid_c = 5601,
        /// <summary>
        /// Body is a sheet body
        /// </summary>
        sheet_c = 5602,
        /// <summary>
        /// Body is a minimum body; it lacks surface and curve attributes
        /// </summary>
        minimum_c = 5603,
        /// <summary>
        /// Body is a wire body
        /// </summary>
        wire_c = 5604,
        /// <summary>
        /// Body is a general sheet/wire body
        /// </summary>
        general_c = 5605,
        /// <summary>
        /// Body is an acorn one-point body
        /// </summary>
        acorn_c = 5606,
        /// <summary>
        /// An invalid body type was specified
        /// </summary>
        unspecified_c = 5607
    }

    /// <summary>
    /// Carries a pair of tags, the first as uint and the second as int.
    /// </summary>
    public delegate void DelegateGLPSTag(uint GlPsTag, int PSTag);

    /// <summary>
    /// Interface to make a simple drilled hole
    /// </summary>
    public interface ISimpleDrilled
    {
        /// <summary>
        /// Only the drill angle at the hole bottom; the hole diameter is not part of this
        /// interface.
        /// </summary>
        double SIMPLE_DRILLED_ANGLE { get; set; }
    }

    /// <summary>
    /// Interface to make a tapered hole
    /// </summary>
    public interface ITapered
    {
        /// <summary>
        /// A taper is given by two diameters; nothing here requires the minor one to be smaller.
        /// </summary>
        double TAPERED_MINOR_DIA { get; set; }
        double TAPERED_MAJOR_DIA { get; set; }
    }

    /// <summary>
    /// Interface to make a Tapered Drilled hole
    /// </summary>
    public interface ITaperedDrilled
    {
        double TAPER_DRILLED_MINOR_DIA { get; set; }
        double TAPER_DRILLED_MAJOR_DIA { get; set; }
        /// <summary>
        /// Tapered drilled holes add a drill angle to the tapered settings under their own names.
        /// </summary>
        double TAPER_DRILLED_DRILL_ANGLE { get; set; }
    }

    /// <summary>
    /// Interface to make a Counter bore hole
    /// </summary>
    public interface ICounter_Bore
    {
        double COUNTER_BORE_DIA { get; set; }
        double COUNTER_BORE_DEPTH { get; set; }
    }

    /// <summary>
    /// Interface to make a Counter bored Drilled hole
    /// </summary>
    public interface ICounter_Bored_Drilled
    {
        /// <summary>
        /// Same settings as the counter bore with a drill angle added, under shorter names.
        /// </summary>
        double C_BORE_DIA { get; set; }
        double C_BORE_DEPTH { get; set; }
        double C_DRILL_ANGLE { get; set; }
    }

    /// <summary>
    /// Interface to make a Counter drilled hole
    /// </summary>
    public interface ICounter_Drilled
    {
        double COUNTER_DRILLED_DIA { get; set; }
        double COUNTER_DRILLED_DEPTH { get; set; }
        double COUNTER_DRILLED_ANGLE { get; set; }
    }

    /// <summary>
    /// Interface to make a Counter sunk hole
    /// </summary>
    public interface ICounter_Sunk
    {
        /// <summary>
        /// A sink is set by diameter and angle, with no depth.
        /// </summary>
        double COUNTER_SINK_DIA { get; set; }
        double COUNTER_SINK_ANGLE { get; set; }
    }

    /// <summary>
    /// Interface to make a Counter sunk drilled hole
    /// </summary>
    public interface ICounter_Sunk_Drilled
    {
        double C_SINK_DIA { get; set; }
        double C_SINK_ANGLE { get; set; }
        double C_SINK_DRILL_ANGLE { get; set; }
    }

    /// <summary>
    /// Counter drilled hole ending in a drilled bottom: the counter drill has its own angle,
    /// separate from the bottom drill angle.
    /// </summary>
    public interface IC_Drilled_Drilled
    {
        /// <summary>
        /// Property name has a double underscore.
        /// </summary>
        double C_DRILLED__DRILLED_DIA { get; set; }
        double C_DRILLED_DRILLED_DEPTH { get; set; }
        double C_DRILLED_DRILLED_ANGLE { get; set; }
        double C_DRILLED_ANGLE { get; set; }
    }
}
