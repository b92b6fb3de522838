// Stand-in for the Android Native plugin's Play Games saved games: keeps each snapshot saved while signed in.
using System.Collections.Generic;

public class GP_Snapshot
{
    public string name;
    public string description;
    public string data;
}

public class GooglePlaySavedGamesManager : SA_Singleton<GooglePlaySavedGamesManager>
{
    /// <summary>Snapshots saved while signed in, in order.</summary>
    public static readonly List<GP_Snapshot> Snapshots = new List<GP_Snapshot>();

    public void CreateNewSnapshot(string name, string description, string data)
    {
        if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
            return;
        Snapshots.Add(new GP_Snapshot { name = name, description = description, data = data });
    }

    public static void Reset()
    {
        Snapshots.Clear();
    }
}
