/*
 * Turns a theme's sticky class into a new behaviour object, one fresh instance per call.
 */
namespace SlotMachine.Reels
{
    public class StickyFactory
    {
        public static IStickyBehaviour CreateStickyBehaviour(StickyClasses stickyClass)
        {

            IStickyBehaviour result = null;

            switch(stickyClass)
            {
                case StickyClasses.GENERIC:
                    result = new GenericStickyBehaviour();
                    break;
                case StickyClasses.STICKY_ROLLING:
                    result = new RollingStickyWildBehaviour();
                    break;
                case StickyClasses.SPREADING:
                    result = new SpreadingStickyBehavior();
                    break;
                case StickyClasses.LONG_STACKED:
                    result = new LongStackedStickyBehaviour();
                    break;
            }

            // Null for NONE or for any class that has no case above.
            return result;

        }
    }
}
