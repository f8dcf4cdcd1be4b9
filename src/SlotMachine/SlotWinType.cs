/*
 * Serializable win tiers numbered from None at 0 to Ultra at 6.
 */
using System;

namespace SlotMachine
{
  [Serializable]
  public enum SlotWinType
  {
    None,
    Fake,
    Regular,
    FiveKind,
    Big,
    Mega,
    Ultra
  }
}
