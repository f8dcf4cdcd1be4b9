namespace SlotMachine.Math
{
  // Represents the type of Reel Strip being played on the Simulator
  public enum RTPtype
  {
    /// <summary>
    /// NORMAL is 0; the others follow up to STICKY_LOW_SPIN at 8.
    /// </summary>
    NORMAL = 0,
    FREE_SPIN,
    LOW_RTP,
    HIGH_RTP,
    JACKPOT,
    SUPER_SPIN,
    RE_SPIN,
    STICKY_HIGH_SPIN,
    STICKY_LOW_SPIN
  }
}
