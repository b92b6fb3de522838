// Stand-in for the Android Native plugin's Play Games sign-in: connects when asked and tells who listens.
using System;

public enum GPConnectionState
{
    STATE_DISCONNECTED,
    STATE_CONNECTED
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
    /// <summary>Whether the player accepts the sign-in when connect() asks; a refused sign-in stays disconnected.</summary>
    public static bool SignInAccepted = true;

    /// <summary>How many times connect() was asked.</summary>
    public static int ConnectRequests;

    public static GPConnectionState state { get; private set; }

    /// <summary>Raised when a connect() request has signed the player in.</summary>
    public static event Action ActionPlayerConnected;

    public void connect()
    {
        ConnectRequests++;
        if (state == GPConnectionState.STATE_CONNECTED || !SignInAccepted)
            return;
        state = GPConnectionState.STATE_CONNECTED;
        if (ActionPlayerConnected != null)
            ActionPlayerConnected();
    }

    /// <summary>Signs out and clears the records; listeners stay subscribed.</summary>
    public static void Reset()
    {
        state = GPConnectionState.STATE_DISCONNECTED;
        SignInAccepted = true;
        ConnectRequests = 0;
    }
}
