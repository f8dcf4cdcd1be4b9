// Stand-in for the ActionCable client's Response type, which the game names only as a parameter
// type; no member is used.
namespace ActionCable
{
	public class Response
	{
	}
}
