/*
 * Survives scene loads, initializes the OneSignal SDK in Start with an empty notification handler,
 * and calls CheckInternet every frame until a tag has been sent. Once the device reaches the
 * network over LAN or carrier data, the "Death Pit" tag with the system memory size is sent and
 * DidSendOneSignal stops the polling.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DeathPit_OneSignal : MonoBehaviour
{
	private static string extraMessage;

	public bool DidSendOneSignal;

	private void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
		this.DidSendOneSignal = false;
	}

	private void Start()
	{
		DeathPit_OneSignal.extraMessage = null;
		OneSignal.Init("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", new OneSignal.NotificationReceived(DeathPit_OneSignal.HandleNotification));
	}

	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{
	}

	private void Update()
	{
		if (!this.DidSendOneSignal)
		{
			this.CheckInternet();
		}
	}

	private void SendTag()
	{
		// A device reporting 2048 MB sends the value "SystemMemory2048".
		OneSignal.SendTag("Death Pit", "SystemMemory" + SystemInfo.systemMemorySize.ToString());
	}

	public void CheckInternet()
	{
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			this.SendTag();
			this.DidSendOneSignal = true;
		}
		else if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
			{
				this.SendTag();
				this.DidSendOneSignal = true;
			}
		}
	}
}
