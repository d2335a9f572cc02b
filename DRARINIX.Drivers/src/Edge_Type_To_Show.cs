namespace DRARINIX.Drivers
{
    /// <summary>
    /// Which curves the graphical output draws (Frustrum.tess_type): every curve, or in the other modes only the
    /// true edges of the faces.
    /// </summary>
    public enum Edge_Type_To_Show
    {
        All_Curves = 0,
        Iso_Lines_Only,
        Shaded_with_Edge,
        Shaded_with_Isolines
    }
}
