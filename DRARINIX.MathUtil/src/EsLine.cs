namespace DRARINIX.MathUtil
{
    /// <summary>
    /// A line through basis_set.location along basis_set.axis.
    /// </summary>
    public class EsLine
    {
        public EsBasisSet basis_set = new EsBasisSet();
    }
}
