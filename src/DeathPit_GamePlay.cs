/*
 * A persistent purchase front end that starts the billing manager once in Awake and survives scene
 * loads. Each buy method marks exactly one static flag as true, clears the rest, and then requests
 * its product ID. This lets the flags show which product the latest request was for. NullFlags
 * clears all of them.
 */
using UnityEngine;

public class DeathPit_GamePlay : MonoBehaviour
{
	/// <summary>
	/// Points to the most recently awakened instance.
	/// </summary>
	public static DeathPit_GamePlay instance;

	public static bool Buydiamonds=false;
	public static bool Removeads=false;	
	public static bool ujjo_Unlock=false;
	public static bool Effern_Unlock=false;
	public static bool All_Unlock=false;

	void Awake ()
	{
		instance = this;
		// Keeps this object and its billing setup alive across scene changes.
		DontDestroyOnLoad (this);
		Buydiamonds = false;
		Removeads = false;
		ujjo_Unlock = false;
		Effern_Unlock = false;
		All_Unlock = false;
		DeathPitNew_GameBillingManager.init ();
	}

	void FixedUpdate ()
	{

		if (DeathPit_GameData.IsBoostPurchased) {
		}
	}

	/// <summary>
	/// The flags are set before purchase is called, so they already name this product when the
	/// purchase runs.
	/// </summary>
	public void Diamonds_Buy ()
	{
		Buydiamonds = true;
		Removeads = false;
		ujjo_Unlock = false;
		Effern_Unlock = false;
		All_Unlock = false;
		DeathPitNew_GameBillingManager.purchase ("diamonds_1000");
	}

	public void RemoveAds_Buy ()
	{
		Buydiamonds = false;
		Removeads = true;
		ujjo_Unlock = false;
		Effern_Unlock = false;
		All_Unlock = false;
		DeathPitNew_GameBillingManager.purchase ("remove_ads");
	}

	public void Unlock_Ujjo_Buy ()
	{
		Buydiamonds = false;
		Removeads = false;
		ujjo_Unlock = true;
		Effern_Unlock = false;
		All_Unlock = false;
		DeathPitNew_GameBillingManager.purchase ("unlock_ujjo");
	}

	public void Unlock_Effern_Buy ()
	{
		Buydiamonds = false;
		Removeads = false;
		ujjo_Unlock = false;
		Effern_Unlock = true;
		All_Unlock = false;
		DeathPitNew_GameBillingManager.purchase("unlock_effern");
	}

	public void UnlockAllBuy()
	{
		Buydiamonds=false;
		Removeads=false;
		ujjo_Unlock=false;
		Effern_Unlock=false;
		All_Unlock=true;
		DeathPitNew_GameBillingManager.purchase("unlock_ujjo_effern");
	}

	/// <summary>
	/// Resets every purchase flag, leaving no product marked as requested.
	/// </summary>
	public void NullFlags()
	{
		Buydiamonds=false;
		Removeads=false;
		ujjo_Unlock=false;
		Effern_Unlock=false;
		All_Unlock=false;

	}

	public void Boost ()
	{
		
	}
}
