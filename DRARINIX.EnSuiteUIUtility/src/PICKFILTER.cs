using System;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Entity bits of a pick filter; the bits combine with '|'. The default filter 236 picks
    /// faces, bodies, coordinate systems, planes and axes.
    /// </summary>
    [Flags]
    public enum PICKFILTER
    {
        CLEAR = 0,
        PICK_VERTEX = 1,
        PICK_EDGE = 2,
        PICK_FACE = 4,
        PICK_BODY = 8,
        PICK_DOCUMENT = 16,
        PICK_CSYS = 32,
        PICK_PLANE = 64,
        PICK_AXIS = 128,
        ALL = 0xFFFF
    }
}
