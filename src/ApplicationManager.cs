/// <summary>
/// Stores GAME or RANKING, and it stays GAME until Change is first called.
/// </summary>
public class ApplicationManager : Singleton<ApplicationManager>
{
	public enum STATE { GAME, RANKING }

	STATE state;

	public void Change(STATE next)
	{
		state = next;
	}

	public STATE GetState()
	{
		return state;
	}
}
