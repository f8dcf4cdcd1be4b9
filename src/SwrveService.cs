using GarlaTor.Core;

/// <summary>
/// The game's Swrve service, registered in Services under "default" when the game uses Swrve.
/// </summary>
public class SwrveService
{
	public static bool IsRegistered()
	{
		return Services.Get<SwrveService>("default") != null;
	}

	/// <summary>
	/// True once the Swrve component and its SDK are there.
	/// </summary>
	public bool IsInitialised()
	{
		return SwrveComponent.Instance != null && SwrveComponent.Instance.SDK != null;
	}
}
