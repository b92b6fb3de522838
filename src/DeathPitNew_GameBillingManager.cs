using UnityEngine;

/// <summary>
/// Billing through the Play store. init connects and stores each product's price under its id in
/// PlayerPrefs (the keys ShowPrices reads); a purchase that succeeds is handed on by the flag that
/// DeathPit_GamePlay set for it, and every answer clears the flags.
/// </summary>
public class DeathPitNew_GameBillingManager
{
	/// <summary>
	/// Adds the products that ProductInfo holds and connects. Safe to call again: each handler is
	/// removed before it is added.
	/// </summary>
	public static void init ()
	{
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinished;
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinished;
		AndroidInAppPurchaseManager.ActionProductPurchased -= OnProductPurchased;
		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;

		ProductInfo info = Object.FindObjectOfType<ProductInfo> ();
		if (info != null && info.ProductIds != null) {
			foreach (string id in info.ProductIds) {
				AndroidInAppPurchaseManager.instance.addProduct (id);
			}
		}
		AndroidInAppPurchaseManager.instance.loadStore ();
	}

	public static void purchase (string productId)
	{
		AndroidInAppPurchaseManager.instance.purchase (productId);
	}

	static void OnBillingConnected (BillingResult result)
	{
		if (result.isSuccess) {
			AndroidInAppPurchaseManager.instance.retrieveProducDetails ();
		}
	}

	static void OnRetrieveProductsFinished (BillingResult result)
	{
		if (result.isSuccess) {
			foreach (GoogleProductTemplate product in AndroidInAppPurchaseManager.instance.inventory.products) {
				PlayerPrefs.SetString (product.SKU, product.LocalizedPrice);
			}
		}
	}

	static void OnProductPurchased (BillingResult result)
	{
		Debug.Log ("Purchase " + result.purchase.SKU + ": " + result.message);
		if (result.isSuccess) {
			if (DeathPit_GamePlay.Buydiamonds) {
				// The diamonds are a consumable, so they can be bought again.
				AndroidInAppPurchaseManager.instance.consume (result.purchase.SKU);
				New_worldSelection.BuyDimonds ();
				// Bought in a level (its earn-diamonds panel): the level's running total, which it saves back, gets them too.
				if (gameplayGUIBtns.instance != null)
					coillisiontest.totalDiamondToSave += 1000;
			} else if (DeathPit_GamePlay.Removeads) {
				New_worldSelection.RemoveAds ();
			} else if (DeathPit_GamePlay.ujjo_Unlock) {
				New_worldSelection.Unlock_Ujjo ();
			} else if (DeathPit_GamePlay.Effern_Unlock) {
				New_worldSelection.Unlock_Effern ();
			} else if (DeathPit_GamePlay.All_Unlock) {
				New_worldSelection.Unlock_all ();
			}
		}
		if (DeathPit_GamePlay.instance != null) {
			DeathPit_GamePlay.instance.NullFlags ();
		}
	}
}
