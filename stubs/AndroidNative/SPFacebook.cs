// Stand-in for the Android Native plugin's Facebook client: answers whether the player is logged in.
public class SPFacebook : SA_Singleton<SPFacebook>
{
    /// <summary>Whether the player counts as logged in to Facebook; false until a test sets it.</summary>
    public static bool LoggedIn;

    public bool IsLoggedIn
    {
        get { return LoggedIn; }
    }

    public static void Reset()
    {
        LoggedIn = false;
    }
}
