
public partial class RebateItem
{
    /// <summary>
    /// The states SwitchByState takes: reached and not yet taken, taken, not reached yet.
    /// </summary>
    public static class RESULT_STATE
    {
        public const int canBeTake = 0;
        public const int done = 1;
        public const int notDone = 2;
    }
}
