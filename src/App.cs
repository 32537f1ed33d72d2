/// <summary>
/// The application's managers.
/// </summary>
public static class App
{
	public static UIManager UI { get { return UIManager.GetInstance(); } }

	public static ApplicationManager State { get { return ApplicationManager.GetInstance(); } }
}
