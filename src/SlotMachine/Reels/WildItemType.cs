/*
 * Kinds of wild symbol behaviour; NORMAL is 0 and each later member counts up by one.
 */
namespace SlotMachine.Reels
{

    public enum WildItemType
    {
        NORMAL = 0,
        STICKY,
        EXPANDING,
        TRIPLE,
        STACKED,
        RANDOM,
        RESPIN_EXPANDING,
        ROLLING,
        SWAPPING,
        SPREADING,
        RANDOM_EXPANDING,
        RESPIN_CONNECTING,
        SCATTER_STICKY
    }
}
