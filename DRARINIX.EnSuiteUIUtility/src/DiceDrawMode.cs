namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Draw mode of the navigation cube shader; the number is the shader's DrawMode uniform.
    /// </summary>
    public enum DiceDrawMode
    {
        DrawAxes = 0,
        DrawFaces = 1,
        DrawCube = 2,
        DrawHighlightedFace = 3
    }
}
