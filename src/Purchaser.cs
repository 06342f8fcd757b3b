/*
 * Runs in-app purchases through Unity IAP for six consumable gem packs, each mapped to a Google
 * Play ID and an Apple App Store ID. Start calls InitializePurchasing only while the static store
 * controller is unset, and UnityPurchasing.Initialize reports back asynchronously through
 * OnInitialized or OnInitializeFailed. BuyProductID only starts a purchase. The store then calls
 * ProcessPurchase, which credits gems through AddPurchiesedJems and marks the purchase complete.
 * The controller and extension provider are shared static state, and IsInitialized treats them
 * together as the sign that initialization succeeded.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener
{

    /// <summary>
    /// Static, so a reference set by one Purchaser stays visible to later ones; Start skips
    /// re-initialization whenever it is already set.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    public static Purchaser instance;
    void Start()
    {
        // Set before the store check, so other code can reach this component even while
        // initialization is still pending.
        instance = this;
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }

    }

    /// <summary>
    /// Reads m_StoreController without a check, so call it only after OnInitialized has run; before
    /// that the field is null.
    /// </summary>
    public Product[] GetProducts()
    {
        return m_StoreController.products.all;
    }

    public void InitializePurchasing()
    {

        if (IsInitialized())
        {
            return;
        }

        // Each product has a generic ID used in code (for example, 200_rubies) plus per-store IDs.
        // The generic ID is what ProcessPurchase later passes to AddPurchiesedJems.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct("200_rubies", ProductType.Consumable,
            new IDs()
            {
                { "rubies200", GooglePlay.Name},
                { "com.JalmeVel.SlimeFarmerClicker.200rubies", AppleAppStore.Name }
            }
        );
        builder.AddProduct("550_rubies", ProductType.Consumable,
            new IDs()
            {
                { "rubies550", GooglePlay.Name},
                { "com.JalmeVel.SlimeFarmerClicker.550rubies", AppleAppStore.Name }
            }
        );
        builder.AddProduct("1150_rubies", ProductType.Consumable,
            new IDs()
            {
                { "rubies1150", GooglePlay.Name},
                { "com.JalmeVel.SlimeFarmerClicker.1150rubies", AppleAppStore.Name }
            }
        );
        builder.AddProduct("2400_rubies", ProductType.Consumable,
            new IDs()
            {
                { "rubies2400", GooglePlay.Name},
                { "com.JalmeVel.SlimeFarmerClicker.2400rubies", AppleAppStore.Name }
            }
        );
        builder.AddProduct("6250_rubies", ProductType.Consumable,
            new IDs()
            {
                { "rubies6250", GooglePlay.Name},
                { "com.JalmeVel.SlimeFarmerClicker.6250rubies", AppleAppStore.Name }
            }
        );
        builder.AddProduct("14000_rubies", ProductType.Consumable,
            new IDs()
            {
                { "rubies14000", GooglePlay.Name},
                { "com.JalmeVel.SlimeFarmerClicker.14000rubies", AppleAppStore.Name }
            }
        );
        // Initialization is asynchronous. The outcome arrives through OnInitialized or
        // OnInitializeFailed, and IsInitialized stays false until OnInitialized has stored both
        // references.
        UnityPurchasing.Initialize(this, builder);
    }




    public bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    public void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            // WithID yields null for an ID that was not registered in InitializePurchasing, and
            // the next check turns that into a logged failure instead of a purchase.
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // Only starts the purchase; the result comes back later through ProcessPurchase or
                // OnPurchaseFailed.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }



    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");

        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (args.purchasedProduct.definition.type == ProductType.Consumable)
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            AddPurchiesedJems(args.purchasedProduct.definition.id);
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Complete tells Unity IAP that the purchase is finished, so it is not delivered again. It
        // is returned on the unrecognized-product path too.
        return PurchaseProcessingResult.Complete;
    }

    private void AddPurchiesedJems(string storeId)
    {
        Debug.LogError(storeId);
        // Matching uses Contains on the generic ID. None of the six IDs contains another's text,
        // so for example 14000_rubies adds 14000 and triggers no other branch.
        if (storeId.Contains("200_rubies"))
        {
            User.instance.Gems.Add(BigInt.Create(200));
        }
        if (storeId.Contains("550_rubies"))
        {
            User.instance.Gems.Add(BigInt.Create(550));
        }
        if (storeId.Contains("1150_rubies"))
        {
            User.instance.Gems.Add(BigInt.Create(1150));
        }
        if (storeId.Contains("2400_rubies"))
        {
            User.instance.Gems.Add(BigInt.Create(2400));
        }
        if (storeId.Contains("6250_rubies"))
        {
            User.instance.Gems.Add(BigInt.Create(6250));
        }
        if (storeId.Contains("14000_rubies"))
        {
            User.instance.Gems.Add(BigInt.Create(14000));
        }
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs storeSpecificId, the per-store ID, whereas the other log lines use the generic
        // definition ID.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

} // end of class Purchaser
