/*
 * Holds the shared pieces of the drivers layer: a set of message-less exception types for file
 * handling, a static holder for a single Parasolid session, and value types that describe a hole.
 * ParasolidKernel keeps one session in a static field that its three methods share.
 * CreateKernelObject must run first to create that session; StopSession and ResetSessionPartition
 * do nothing until it has. HoleInfo carries the common hole geometry and embeds an AdditionalValue
 * for the values that depend on the hole type.
 */
using System;

using System.Windows.Forms;

using DRARINIX.EnSuiteUIUtility;
using System.Reflection;

namespace DRARINIX.Drivers
{
    #region Exceptions for the file handling routines
    /// <summary>
    /// Each file exception has only a parameterless constructor, so its Message is the framework
    /// default and carries no detail; callers can tell the failure only by catching the specific
    /// type.
    /// </summary>
    class FileAlreadyExistsException : Exception
    {
        public FileAlreadyExistsException()
        {
        }
    }
    class FileDoesNotExistException : Exception
    {
        public FileDoesNotExistException()
        {
        }
    }
    class FileBadNameException : Exception
    {
        public FileBadNameException()
        {
        }
    }
    class FileOpenFailException : Exception
    {
        public FileOpenFailException()
        {
        }
    }
    class FileWriteFailException : Exception
    {
        public FileWriteFailException()
        {
        }
    }
    class FileDiskFullException : Exception
    {
        public FileDiskFullException()
        {
        }
    }
    class FileCloseException : Exception
    {
        public FileCloseException()
        {
        }
    }
    class FileEndOfFileException : Exception
    {
        public FileEndOfFileException()
        {
        }
    }
    #endregion

    #region Parasolid Driver
    public class ParasolidKernel
    {
        /// <summary>
        /// The one session held for all callers of the static methods below; null means no session
        /// has been started or StopSession has run.
        /// </summary>
        private static Session m_pSession;

        public static void CreateKernelObject()
        {

            // Both assemblies go to DRARINIXSecurityCheck before any session work happens.
            // GetCallingAssembly reports the assembly of the method that called
            // CreateKernelObject, so the result depends on who makes the call.
            Assembly pOwnAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Assembly pCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();

            GeneralUtility.DRARINIXSecurityCheck(pOwnAssembly, pCallingAssembly);

            // A new session is started when none is stored or when PsUtility reports the current
            // one is not valid; otherwise the call leaves the existing session in place.
            if (m_pSession == null || !PsUtility.IsParasolidSessionValid())
            {
                Session pSession = new Session();
                // Start runs before the assignment, so if it throws, m_pSession keeps its previous
                // value.
                pSession.Start();
                m_pSession = pSession;
            }
        }
        public static void StopSession()
        {
            // Returning early lets StopSession be called more than once, or before any session
            // exists, without error.
            if (m_pSession == null)
                return;

            m_pSession.Stop();
            // Clearing the field makes the next CreateKernelObject start a fresh session.
            m_pSession = null;
        }
        public static void ResetSessionPartition()
        {
            // Does nothing when no session is stored.
            if (m_pSession != null)
                m_pSession.ResetSessionPartition();
        }
    }
    #endregion

    #region hole data
    /// <summary>
    /// As a struct, every field starts at 0.0 and assignment copies all values. Casting it to one
    /// of its interfaces boxes a copy, so setting a property through that interface reference
    /// leaves the original variable unchanged.
    /// </summary>
    public struct AdditionalValue : IC_Drilled_Drilled, ICounter_Sunk_Drilled, ICounter_Bored_Drilled, ITaperedDrilled, ISimpleDrilled, ICounter_Drilled, ICounter_Sunk, ICounter_Bore, ITapered
    {
        private double c_drilled_dia;
        private double c_drilled_depth;
        private double c_drilled_angle;
        private double c_drilled_drilled_angle;

        private double c_sink_dia;
        private double c_sink_angle;
        private double c_sink_drill_angle;

        private double c_bore_dia;
        private double c_bore_depth;
        private double c_drill_angle;

        private double minor_dia;
        private double major_dia;
        private double drill_angle;

        private double simple_drilled_angle;

        private double counter_drilled_dia;
        private double counter_drilled_depth;
        private double counter_drilled_angle;

        private double counter_sink_dia;
        private double counter_sink_angle;

        private double counter_bore_dia;
        private double counter_bore_depth;

        private double tapered_minor_dia;
        private double tapered_major_dia;

        public double C_DRILLED__DRILLED_DIA
        {
            get { return c_drilled_dia; }
            set { c_drilled_dia = value; }
        }
        public double C_DRILLED_DRILLED_DEPTH
        {
            get { return c_drilled_depth; }
            set { c_drilled_depth = value; }
        }
        public double C_DRILLED_DRILLED_ANGLE
        {
            get { return c_drilled_angle; }
            set { c_drilled_angle = value; }
        }
        public double C_DRILLED_ANGLE
        {
            get { return c_drilled_drilled_angle; }
            set { c_drilled_drilled_angle = value; }
        }

        public double C_SINK_DIA
        {
            get { return c_sink_dia; }
            set { c_sink_dia = value; }
        }
        public double C_SINK_ANGLE
        {
            get { return c_sink_angle; }
            set { c_sink_angle = value; }
        }
        public double C_SINK_DRILL_ANGLE
        {
            get { return c_sink_drill_angle; }
            set { c_sink_drill_angle = value; }
        }
        public double C_BORE_DIA
        {
            get { return c_bore_dia; }
            set { c_bore_dia = value; }
        }
        public double C_BORE_DEPTH
        {
            get { return c_bore_depth; }
            set { c_bore_depth = value; }
        }
        public double C_DRILL_ANGLE
        {
            get { return c_drill_angle; }
            set { c_drill_angle = value; }
        }
        public double TAPER_DRILLED_MINOR_DIA
        {
            get { return minor_dia; }
            set { minor_dia = value; }
        }
        public double TAPER_DRILLED_MAJOR_DIA
        {
            get { return major_dia; }
            set { major_dia = value; }
        }
        public double TAPER_DRILLED_DRILL_ANGLE
        {
            get { return drill_angle; }
            set { drill_angle = value; }
        }
        public double SIMPLE_DRILLED_ANGLE
        {
            get { return simple_drilled_angle; }
            set { simple_drilled_angle = value; }
        }
        public double COUNTER_DRILLED_DIA
        {
            get { return counter_drilled_dia; }
            set { counter_drilled_dia = value; }
        }
        public double COUNTER_DRILLED_DEPTH
        {
            get { return counter_drilled_depth; }
            set { counter_drilled_depth = value; }
        }
        public double COUNTER_DRILLED_ANGLE
        {
            get { return counter_drilled_angle; }
            set { counter_drilled_angle = value; }
        }
        public double COUNTER_SINK_DIA
        {
            get { return counter_sink_dia; }
            set { counter_sink_dia = value; }
        }
        public double COUNTER_SINK_ANGLE
        {
            get { return counter_sink_angle; }
            set { counter_sink_angle = value; }
        }
        public double COUNTER_BORE_DIA
        {
            get { return counter_bore_dia; }
            set { counter_bore_dia = value; }
        }
        public double COUNTER_BORE_DEPTH
        {
            get { return counter_bore_depth; }
            set { counter_bore_depth = value; }
        }
        public double TAPERED_MINOR_DIA
        {
            get { return tapered_minor_dia; }
            set { tapered_minor_dia = value; }
        }
        public double TAPERED_MAJOR_DIA
        {
            get { return tapered_major_dia; }
            set { tapered_major_dia = value; }
        }
    }
    public struct HoleInfo
    {
        /// <summary>
        /// HoleType.UNKNOWN is the value Clear restores.
        /// </summary>
        public HoleType Type;

        public bool IsBlind;

        /// <summary>
        /// The arrays are references, so copies of a HoleInfo share the same Location and Direction
        /// arrays until one copy assigns new ones.
        /// </summary>
        public double[] Location;
        public double[] Direction;

        public double Diameter;
        public double Depth;

        public AdditionalValue additionalValue;
        /// <summary>
        /// Resets the type, flag, sizes and array references. It nulls the arrays instead of
        /// zeroing them, so other copies that share those arrays keep their contents.
        /// additionalValue is left unchanged.
        /// </summary>
        public void Clear()
        {
            Type = HoleType.UNKNOWN;
            IsBlind = false;
            Diameter = 0.0;
            Direction = null;
            Location = null;
            Depth = 0.0;
        }
    }
    #endregion
}
