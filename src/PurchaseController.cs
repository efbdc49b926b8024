/*
 * Sells in-app products through Unity IAP and applies each confirmed purchase to the player's
 * saved state. The store controller and extension provider are static, so the first instance
 * starts initialization and later instances reuse the connection. When initialization completes,
 * OnInitialized stores both references and fills the price labels. Each Buy method either starts a
 * purchase at once or, while the store is not ready, runs a coroutine that polls until it is and
 * then calls the same Buy method again. ProcessPurchase maps the confirmed product id to a coin
 * grant or an unlock and reports the transaction as complete.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class PurchaseController : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// These ids are registered in InitializePurchasing and matched in ProcessPurchase and
    /// WaitingForInitialization. Awake and OnInitialized look up the same ids as string literals,
    /// so renaming an id means updating those literals too.
    /// </summary>
    public static string PRODUCT_400_COINS = "coin400";
    public static string PRODUCT_1500_COINS = "coin1500";
    public static string PRODUCT_3000_COINS = "coin3000";
    public static string PRODUCT_6000_COINS = "coin6000";
    public static string PRODUCT_NO_ADS = "noads";
    public static string PRODUCT_SILVER_PACKAGE = "silverpackage";
    public static string PRODUCT_GOLD_PACKAGE = "goldpackage";

    /// <summary>
    /// Static so that an instance created in a later scene sees an existing connection. Both
    /// references must be non-null for IsInitialized to return true.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// These labels show localized prices. txtTwoSilverPackage and txtTwoGoldPackage show the same
    /// silver and gold package prices as txtSilverPackage and txtGoldPackage.
    /// </summary>
    public Text txt400;
    public Text txt1500;
    public Text txt3000;
    public Text txt6000;
    public Text txtnoads;
    public Text txtSilverPackage;
    public Text txtGoldPackage;
    public Text txtTwoSilverPackage;
    public Text txtTwoGoldPackage;

    // Use this for initialization
    void Awake()
    {
        // Initialization is asynchronous, so on the first instance the IsInitialized check below
        // is normally still false. In that case the labels are filled later in OnInitialized.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
        // This runs when a static controller already exists from an earlier instance.
        // OnInitialized is not called again for this object, so the labels must be filled here.
        if (IsInitialized())
        {
            txt400.text = m_StoreController.products.WithID("coin400").metadata.localizedPriceString;
            txt1500.text = m_StoreController.products.WithID("coin1500").metadata.localizedPriceString;
            txt3000.text = m_StoreController.products.WithID("coin3000").metadata.localizedPriceString;
            txt6000.text = m_StoreController.products.WithID("coin6000").metadata.localizedPriceString;
            txtnoads.text = m_StoreController.products.WithID("noads").metadata.localizedPriceString;
            txtSilverPackage.text = m_StoreController.products.WithID("silverpackage").metadata.localizedPriceString;
            txtGoldPackage.text = m_StoreController.products.WithID("goldpackage").metadata.localizedPriceString;
            txtTwoSilverPackage.text = m_StoreController.products.WithID("silverpackage").metadata.localizedPriceString;
            txtTwoGoldPackage.text = m_StoreController.products.WithID("goldpackage").metadata.localizedPriceString;
        }
    }

    public void InitializePurchasing() 
    {
        // Skips a second registration once both store references are set. Awake tests only the
        // controller, so this guard also covers direct calls.
        if (IsInitialized())
        {
            return;
        }
        // Consumables can be bought repeatedly and each purchase grants again. Non-consumables are
        // one-time ownership items.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(PRODUCT_400_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_1500_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_3000_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_6000_COINS, ProductType.Consumable);
        builder.AddProduct(PRODUCT_NO_ADS, ProductType.NonConsumable);
        builder.AddProduct(PRODUCT_SILVER_PACKAGE, ProductType.NonConsumable);
        builder.AddProduct(PRODUCT_GOLD_PACKAGE, ProductType.NonConsumable);

        // Initialize returns immediately. Its result arrives later through OnInitialized or
        // OnInitializeFailed on this object.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    /// <summary>
    /// Every Buy method follows this pattern. When the store is not ready, the coroutine waits for
    /// it and then re-enters this same method, which then takes the direct branch.
    /// </summary>
    public void Buy400Coins()
    {
        if (IsInitialized())
        {
            BuyProductID(PRODUCT_400_COINS);
        }
        else
        {
            StartCoroutine(WaitingForInitialization(PRODUCT_400_COINS));
        }
    }

    public void Buy1500Coins()
    {
        if (IsInitialized())
        {
            BuyProductID(PRODUCT_1500_COINS);
        }
        else
        {
            StartCoroutine(WaitingForInitialization(PRODUCT_1500_COINS));
        }
    }

    public void Buy3000Coins()
    {
        if (IsInitialized())
        {
            BuyProductID(PRODUCT_3000_COINS);
        }
        else
        {
            StartCoroutine(WaitingForInitialization(PRODUCT_3000_COINS));
        }
    }

    public void Buy6000Coins()
    {
        if (IsInitialized())
        {
            BuyProductID(PRODUCT_6000_COINS);
        }
        else
        {
            StartCoroutine(WaitingForInitialization(PRODUCT_6000_COINS));
        }
    }

    public void BuyNoAds()
    {
        if (IsInitialized())
        {
            BuyProductID(PRODUCT_NO_ADS);
        }
        else
        {
            StartCoroutine(WaitingForInitialization(PRODUCT_NO_ADS));
        }
    }

    public void BuySilverPackage()
    {
        if (IsInitialized())
        {
            BuyProductID(PRODUCT_SILVER_PACKAGE);
        }
        else
        {
            StartCoroutine(WaitingForInitialization(PRODUCT_SILVER_PACKAGE));
        }
    }

    public void BuyGoldPackage()
    {
        if (IsInitialized())
        {
            BuyProductID(PRODUCT_GOLD_PACKAGE);
        }
        else
        {
            StartCoroutine(WaitingForInitialization(PRODUCT_GOLD_PACKAGE));
        }
    }

    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);
            // WithID yields null for an id the store does not know, and availableToPurchase is
            // false when the store does not offer the product. Both cases end in the failure
            // alert.
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.purchasefailed), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
            }
            
        }
        else
        {
            // Only reached when BuyProductID is called while the store is not ready. It shows the
            // failure alert, then starts initialization so a later attempt can succeed.
            AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.purchasefailed), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
            InitializePurchasing();
        }
    }

    /// <summary>
    /// Setting both references makes IsInitialized true. Any waiting coroutine notices this at its
    /// next half-second poll.
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
        txt400.text = m_StoreController.products.WithID("coin400").metadata.localizedPriceString;
        txt1500.text = m_StoreController.products.WithID("coin1500").metadata.localizedPriceString;
        txt3000.text = m_StoreController.products.WithID("coin3000").metadata.localizedPriceString;
        txt6000.text = m_StoreController.products.WithID("coin6000").metadata.localizedPriceString;
        txtnoads.text = m_StoreController.products.WithID("noads").metadata.localizedPriceString;
        txtSilverPackage.text = m_StoreController.products.WithID("silverpackage").metadata.localizedPriceString;
        txtGoldPackage.text = m_StoreController.products.WithID("goldpackage").metadata.localizedPriceString;
        txtTwoSilverPackage.text = m_StoreController.products.WithID("silverpackage").metadata.localizedPriceString;
        txtTwoGoldPackage.text = m_StoreController.products.WithID("goldpackage").metadata.localizedPriceString;
    }

    /// <summary>
    /// On failure both store references stay null, so IsInitialized keeps returning false.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {

    }


    /// <summary>
    /// The store calls this for each purchase that needs delivering. Ids are matched exactly with
    /// ordinal comparison. For example, buying coin1500 reaches the second branch and adds 1500
    /// coins through VariablesManager.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_400_COINS, StringComparison.Ordinal))
        {
            VariablesManager.ModifyCoins(400);
            // Requires a loaded object tagged GameController that has a BuyCoinsGameController
            // component. If FindWithTag returns null, this line throws before Complete is
            // returned.
            GameObject.FindWithTag("GameController").GetComponent<BuyCoinsGameController>().RefreshCoins();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_1500_COINS, StringComparison.Ordinal))
        {
            VariablesManager.ModifyCoins(1500);
            GameObject.FindWithTag("GameController").GetComponent<BuyCoinsGameController>().RefreshCoins();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_3000_COINS, StringComparison.Ordinal))
        {
            VariablesManager.ModifyCoins(3000);
            GameObject.FindWithTag("GameController").GetComponent<BuyCoinsGameController>().RefreshCoins();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_6000_COINS, StringComparison.Ordinal))
        {
            VariablesManager.ModifyCoins(6000);
            GameObject.FindWithTag("GameController").GetComponent<BuyCoinsGameController>().RefreshCoins();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_NO_ADS, StringComparison.Ordinal))
        {
            VariablesManager.NoAds();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_SILVER_PACKAGE, StringComparison.Ordinal))
        {
            VariablesManager.BuySilver();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_GOLD_PACKAGE, StringComparison.Ordinal))
        {
            VariablesManager.BuyGold();
        }
        else
        {
            // An unrecognized id shows the failure alert but still falls through to return
            // Complete.
            AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.purchasefailed), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
        }
        // Complete tells the store that the item was granted, so the transaction is closed and not
        // delivered again.
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
    }

    /// <summary>
    /// With no internet connection, this shows an alert and ends without buying. Otherwise it shows
    /// a progress dialog and checks readiness every half second. The loop exits only once
    /// IsInitialized is true, and the dialog is hidden only at that point.
    /// </summary>
    IEnumerator WaitingForInitialization(string productId)
    {
        if (!AndroidNativeFunctions.isConnectInternet())
        {
            AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.nointernet), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
            yield break;
        }
        AndroidNativeFunctions.ShowProgressDialog(LanguageManager.GetString(LanguageManager.loading));

        while (!IsInitialized())
        {
            yield return new WaitForSeconds(.5f);
        }
        AndroidNativeFunctions.HideProgressDialog();

        // Dispatches back through the matching Buy method, which now takes its initialized branch.
        // The == comparison tests string values, and an id that matches none of these branches
        // buys nothing.
        if (productId == PRODUCT_400_COINS)
            Buy400Coins();
        else if (productId == PRODUCT_1500_COINS)
            Buy1500Coins();
        else if (productId == PRODUCT_3000_COINS)
            Buy3000Coins();
        else if (productId == PRODUCT_6000_COINS)
            Buy6000Coins();
        else if (productId == PRODUCT_NO_ADS)
            BuyNoAds();
        else if (productId == PRODUCT_SILVER_PACKAGE)
            BuySilverPackage();
        else if (productId == PRODUCT_GOLD_PACKAGE)
            BuyGoldPackage();

        yield return null;
    }

}
