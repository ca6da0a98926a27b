/*
 * Sets up Unity IAP with eight consumable coin packs, acts as the store listener, and turns
 * validated purchases into calls on GetProduct. Start publishes the instance in storeClass and
 * runs Initiate. Initiate builds the catalog, creates a CrossPlatformValidator, starts
 * UnityPurchasing and subscribes GameMgr.Instance.GetDia to GetProduct. The store later calls
 * OnInitialized, which keeps the controller that DoIapPurchase needs; until then, purchase
 * requests are refused with a message. Most outcomes are logged and also shown through
 * TipViewPresenter.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;


public class StoreClass : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Each constant is at once the catalog ID, the store-specific ID on both App Store and Google
    /// Play, and the ID that DoIapPurchase and GetProduct receive.
    /// </summary>
    public const string coins50000 = "50000.coins";
    public const string coins105000 = "105000.coins";
    public const string coins170000 = "170000.coins";
    public const string coins300000 = "300000.coins";
    public const string coins475000 = "475000.coins";
    public const string coins1000000 = "1000000.coins";
    public const string coins1750000 = "1750000.coins";
    public const string coins3600000 = "3600000.coins";

    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static StoreClass storeClass = null;

    /// <summary>
    /// ProcessPurchase invokes this without a null check, so it needs a subscriber before any
    /// purchase is processed; Initiate adds one.
    /// </summary>
    public Action<string> GetProduct;
    private CrossPlatformValidator validator;

	// Use this for initialization
	void Start ()
	{
        storeClass = this;
        Initiate();
    }

	// Update is called once per frame
	void Update ()
	{
		
	}

    private void Initiate () {
        StandardPurchasingModule module = StandardPurchasingModule.Instance();

        ConfigurationBuilder builder = ConfigurationBuilder.Instance(module);
        // Consumable lets the same pack be bought repeatedly; each IDs entry maps the product to
        // the same string on both stores.
        builder.AddProduct(coins50000, ProductType.Consumable, new IDs(){
        { coins50000, AppleAppStore.Name },
        { coins50000, GooglePlay.Name }});
        builder.AddProduct(coins105000, ProductType.Consumable, new IDs(){
        { coins105000, AppleAppStore.Name },
        { coins105000, GooglePlay.Name }});
        builder.AddProduct(coins170000, ProductType.Consumable, new IDs(){
        { coins170000, AppleAppStore.Name },
        { coins170000, GooglePlay.Name }});
        builder.AddProduct(coins300000, ProductType.Consumable, new IDs(){
        { coins300000, AppleAppStore.Name },
        { coins300000, GooglePlay.Name }});
        builder.AddProduct(coins475000, ProductType.Consumable, new IDs(){
        { coins475000, AppleAppStore.Name },
        { coins475000, GooglePlay.Name }});
        builder.AddProduct(coins1000000, ProductType.Consumable, new IDs(){
        { coins1000000, AppleAppStore.Name },
        { coins1000000, GooglePlay.Name }});
        builder.AddProduct(coins1750000, ProductType.Consumable, new IDs(){
        { coins1750000, AppleAppStore.Name },
        { coins1750000, GooglePlay.Name }});
        builder.AddProduct(coins3600000, ProductType.Consumable, new IDs(){
        { coins3600000, AppleAppStore.Name },
        { coins3600000, GooglePlay.Name }});
        
        // Receipts are checked locally against the GooglePlayTangle and AppleTangle data and the
        // app's bundle identifier; ProcessPurchase uses this validator, so it is created before
        // Initialize.
        validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.bundleIdentifier);
        // Initialization finishes asynchronously through OnInitialized or OnInitializeFailed on
        // this listener.
        UnityPurchasing.Initialize(this, builder);
        // GameMgr.Instance must already be non-null when this Start runs.
        GetProduct += GameMgr.Instance.GetDia;
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("OnInitialized");
        // Storing the controller enables DoIapPurchase; before this point, that method reports
        // that m_Controller is null.
        m_Controller = controller;
        var appleExtensions = extensions.GetExtension<IAppleExtensions>();
        // Deferred purchases only lead to a log entry and a tip message through OnDeferred.
        appleExtensions.RegisterPurchaseDeferredListener(OnDeferred); 
    }
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Billing failed to initialize!");
        // Only these three reasons produce a tip message; any other reason is logged only by the
        // line above.
        switch (error)
        {
            case InitializationFailureReason.AppNotKnown:
                Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Is your App correctly uploaded on the relevant publisher console?");
                break;
            case InitializationFailureReason.PurchasingUnavailable:
                // Ask the user if billing is disabled in device settings.
                Debug.Log("Billing disabled!");
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Billing disabled!");
                break;
            case InitializationFailureReason.NoProductsAvailable:
                // Developer configuration error; check product metadata.
                Debug.Log("No products available for purchase!");
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("No products available for purchase!");
                break;
        }
    }

    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
        Debug.Log("purchase failed of reason : " + p.ToString());
        ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("purchase failed of reason : " + p.ToString());
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        try
        {
            // Validate throws IAPSecurityException for a receipt that fails the check, which jumps
            // to the catch before anything is granted.
            var result = validator.Validate(e.purchasedProduct.receipt);

            Debug.Log("Receipt is valid. Contents:");
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Receipt is valid. Contents:");
            // Each returned receipt entry is logged and shown in turn.
            foreach (IPurchaseReceipt productReceipt in result)
            {
                Debug.Log(productReceipt.productID);
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("productReceipt.productID:" + productReceipt.productID);

                Debug.Log(productReceipt.purchaseDate);
                Debug.Log(productReceipt.transactionID);

                // Apple receipts are only logged; this loop calls GetProduct for none of them.
                var apple = productReceipt as AppleInAppPurchaseReceipt;
                if (apple != null)
                {
                    Debug.Log(apple.originalTransactionIdentifier);
                    Debug.Log(apple.subscriptionExpirationDate);
                    Debug.Log(apple.cancellationDate);
                    Debug.Log(apple.quantity);
                }

                var google = productReceipt as GooglePlayReceipt;
                if (google != null)
                {
                    Debug.Log(google.purchaseState);
                    Debug.Log(google.purchaseToken);

                    // Only a Google Play receipt in the Purchased state grants content, by passing
                    // its product ID, for example "50000.coins", to GetProduct.
                    if (google.purchaseState == GooglePurchaseState.Purchased)
                    {
                        GetProduct(productReceipt.productID);
                    }
                }
            }
            // Complete tells Unity IAP that the consumable has been handled, so the store does not
            // send it to ProcessPurchase again.
            return PurchaseProcessingResult.Complete;
        }
        catch (IAPSecurityException)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Invalid receipt, not unlocking content");
            Debug.Log("Invalid receipt, not unlocking content");
            // An invalid receipt is also marked Complete, so the transaction closes without
            // GetProduct being called.
            return PurchaseProcessingResult.Complete;
        }
    }
    
    /// <summary>
    /// Registered in OnInitialized as the Apple deferred-purchase listener; it only reports the
    /// product ID.
    /// </summary>
    void OnDeferred(Product item)
    {
        Debug.Log("Purchase deferred: " + item.definition.id);
        ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Purchase deferred: " + item.definition.id);
    }

    /// <summary>
    /// Buys a pack by its catalog ID, such as coins50000; the result arrives later through
    /// ProcessPurchase or OnPurchaseFailed.
    /// </summary>
    public void DoIapPurchase(string pId)
    {
        Debug.Log(pId);
        if (m_Controller != null)
        {

            Product product = m_Controller.products.WithID(pId);

            // WithID yields null for an ID that is not in the catalog; either that case or an
            // unavailable product ends with a message and no purchase.
            if (product != null && product.availableToPurchase)
            {
                m_Controller.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("no available product");
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("no available product");
            }
        }
        else
        {
            Debug.Log("m_Controller is null");
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("m_Controller is null");
        }
    }


    /// <summary>
    /// Null until OnInitialized runs, and it stays null if initialization fails.
    /// </summary>
    private IStoreController m_Controller;
}
