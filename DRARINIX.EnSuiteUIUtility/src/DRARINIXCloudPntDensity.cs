namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// How densely a model's faces are sampled when it is saved as a point cloud (the point-cloud dialog's
    /// Coarse, Medium, Fine; STANDARD when no choice was made).
    /// </summary>
    public enum DRARINIXCloudPntDensity
    {
        CLOUD_STANDARD = 0,
        CLOUD_COARSE,
        CLOUD_MEDIUN,
        CLOUD_DENSE
    }
}
