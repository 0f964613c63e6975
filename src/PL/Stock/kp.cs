namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// One group of a grouped sum: the group's key and its total (the production order's costs per account).
    /// </summary>
    public class kp<TGroup, TSum>
    {
        public TGroup Group { get; private set; }
        public TSum Sum { get; private set; }

        public kp(TGroup group, TSum sum)
        {
            Group = group;
            Sum = sum;
        }
    }
}
