// Stand-in for the Android Native plugin's Play billing: prices from a price list; purchases fail unless marked paid.
using System;
using System.Collections.Generic;

public class GoogleProductTemplate
{
    public string SKU;
    public string LocalizedPrice;
}

public class GooglePurchaseTemplate
{
    public string SKU;
}

public class AndroidInventory
{
    public readonly List<GoogleProductTemplate> products = new List<GoogleProductTemplate>();
}

public class BillingResult
{
    public bool isSuccess;
    public string message;
    public GooglePurchaseTemplate purchase;
}

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
    /// <summary>The store's price list by product id, as the store console holds it; empty until a test or the host fills it.</summary>
    public static readonly Dictionary<string, string> StorePrices = new Dictionary<string, string>();

    /// <summary>Product ids the game added, in order.</summary>
    public static readonly List<string> AddedProducts = new List<string>();

    /// <summary>Product ids the game asked to buy, in order, paid or not.</summary>
    public static readonly List<string> PurchaseRequests = new List<string>();

    /// <summary>Product ids the game consumed, in order.</summary>
    public static readonly List<string> Consumed = new List<string>();

    public static bool IsConnected { get; private set; }

    static readonly HashSet<string> paid = new HashSet<string>();
    static readonly AndroidInventory storeInventory = new AndroidInventory();

    public static event Action<BillingResult> ActionBillingSetupFinished;
    public static event Action<BillingResult> ActionRetrieveProducsFinished;
    public static event Action<BillingResult> ActionProductPurchased;

    /// <summary>The product details that the last retrieveProducDetails answered.</summary>
    public AndroidInventory inventory
    {
        get { return storeInventory; }
    }

    /// <summary>Marks a product paid, so that purchases of it succeed. Only a test calls this.</summary>
    public static void MarkPaid(string productId)
    {
        paid.Add(productId);
    }

    public void addProduct(string productId)
    {
        if (!AddedProducts.Contains(productId))
            AddedProducts.Add(productId);
    }

    public void loadStore()
    {
        IsConnected = true;
        Answer(ActionBillingSetupFinished, true, "Billing connected", null);
    }

    public void retrieveProducDetails()
    {
        storeInventory.products.Clear();
        if (IsConnected)
        {
            foreach (string id in AddedProducts)
            {
                string price;
                if (StorePrices.TryGetValue(id, out price))
                    storeInventory.products.Add(new GoogleProductTemplate { SKU = id, LocalizedPrice = price });
            }
        }
        Answer(ActionRetrieveProducsFinished, IsConnected, IsConnected ? "Products retrieved" : "Billing not connected", null);
    }

    public void purchase(string productId)
    {
        PurchaseRequests.Add(productId);
        bool ok = IsConnected && paid.Contains(productId);
        Answer(ActionProductPurchased, ok, ok ? "Purchased" : "Payment refused", new GooglePurchaseTemplate { SKU = productId });
    }

    public void consume(string productId)
    {
        Consumed.Add(productId);
    }

    static void Answer(Action<BillingResult> listeners, bool success, string message, GooglePurchaseTemplate purchase)
    {
        if (listeners != null)
            listeners(new BillingResult { isSuccess = success, message = message, purchase = purchase });
    }

    /// <summary>Disconnects, forgets prices, records and paid marks; listeners stay subscribed.</summary>
    public static void Reset()
    {
        IsConnected = false;
        StorePrices.Clear();
        AddedProducts.Clear();
        PurchaseRequests.Clear();
        Consumed.Clear();
        paid.Clear();
        storeInventory.products.Clear();
    }
}
