/*
 * Wheel spin outcome: value in two numeric types, spins left, target index.
 */
namespace SlotMachine.Wheel
{
    public struct WheelResult
    {
        public long Value;
        public double Value_double;
        public int spinsLeft;
        public int endTargetIndex;
    }
}
