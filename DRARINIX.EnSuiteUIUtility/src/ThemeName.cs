namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// BasicInfo/Theme of ApplicationInfo.xml (a number; empty means Office2007).
    /// </summary>
    public enum ThemeName
    {
        Office2007 = 0,
        BLACK = 1,
        BLUE = 2,
        GREEN = 3
    }
}
