/*
 * Connects the game's shop buttons to a native Android billing call and feeds purchase results
 * back into the game through Ui_Manager. At startup the class registers a catalog of consumable
 * gem packs and non-consumable unlocks with Unity IAP. When that succeeds, OnInitialized reads
 * each product's title and description and pushes them, with a price label, into Ui_Manager.
 * Purchases do not go through the Unity IAP controller: each public Purchase method passes a
 * product id to BuyProductID, which calls static Java methods. The Java side is told this object's
 * name and the method name PurchaseSuccessed, and PurchaseSuccessed maps the returned id to a
 * reward.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class InAppManager : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Set once in Awake and used by every reward and UI setup call, so both OnInitialized and
    /// PurchaseSuccessed depend on Awake having found it.
    /// </summary>
    private Ui_Manager uimanager;
    /// <summary>
    /// Product ids used in three places: as catalog ids in InitializePurchasing, as the argument
    /// passed to the Java billing call, and as the strings PurchaseSuccessed compares against. The
    /// three places must stay in step, because PurchaseSuccessed ignores any id that does not match
    /// one of these exactly.
    /// </summary>
    private static string PID_NOADS = "noads";
    private static string PID_GEM_2500 = "gempack_2500";
    private static string PID_GEM_7000 = "gempack_7000";
    private static string PID_GEM_15000 = "gempack_15000";
    private static string PID_GEM_50000 = "gempack_50000";
    private static string PID_DOMINATOR = "unlockDominator";
    private static string PID_ZEPPELIN = "unlockZeppelin";
    private static string PID_ROBOT = "unlockRobot";
    private static string PID_BM30 = "unlockBM30";
    private static string PID_STEALTH = "unlockStealth";
    private static string PID_COMBO_DOMINATOR_ZEPPELIN = "unlockcombo_2x";
    private static string PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT = "unlockcombo_3x";
    private static string PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30 = "unlockcombo_4x";
    private static string PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30_STEALTH = "unlockcombo_5x";
    private static string PID_SF_GEM_5000 = "specialOffer_gem_5000";
    private static string PID_SF_GEM_40000 = "specialOffer_gem_40000";
    /// <summary>
    /// Store-specific ids, one set per product. The _APPLE variants are used only under the Apple
    /// store key. A product with no _APPLE field, such as Robot, BM30, Stealth and the 3x to 5x
    /// combos, uses the same id for all three stores.
    /// </summary>
    private static string SKU_NO_ADS = "com.bellara.simulatorbattlearmy.noads";
    private static string SKU_NO_ADS_APPLE = "com.bellara.simulatorbattlearmy.noad";
    private static string SKU_GEM_2500 = "com.bellara.simulatorbattlearmy.gempack_2500";
    private static string SKU_GEM_2500_APPLE = "com.bellara.simulatorbattlearmy.a.gempack_2500";
    private static string SKU_GEM_7000 = "com.bellara.simulatorbattlearmy.gempack_7000";
    private static string SKU_GEM_7000_APPLE = "com.bellara.simulatorbattlearmy.a.gempack_7000";
    private static string SKU_GEM_15000 = "com.bellara.simulatorbattlearmy.gempack_15000";
    private static string SKU_GEM_15000_APPLE = "com.bellara.simulatorbattlearmy.a.gempack_15000";
    private static string SKU_GEM_50000 = "com.bellara.simulatorbattlearmy.gempack_50000";
    private static string SKU_GEM_50000_APPLE = "com.bellara.simulatorbattlearmy.a.gempack_50000";
    private static string SKU_DOMINATOR = "com.bellara.simulatorbattlearmy.unlockdominator";
    private static string SKU_DOMINATOR_APPLE = "com.bellara.simulatorbattlearmy.a.unlockdominator";
    private static string SKU_ZEPPELIN = "com.bellara.simulatorbattlearmy.unlockzeppelin";
    private static string SKU_ZEPPELIN_APPLE = "com.bellara.simulatorbattlearmy.a.unlockzeppelin";
    private static string SKU_ROBOT = "com.bellara.simulatorbattlearmy.unlockrobot";
    private static string SKU_BM30 = "com.bellara.simulatorbattlearmy.unlockbm30";
    private static string SKU_STEALTH = "com.bellara.simulatorbattlearmy.unlockstealth";
    private static string SKU_COMBO_DOMINATOR_ZEPPELIN = "com.bellara.simulatorbattlearmy.unlockcombo_2x";
    private static string SKU_COMBO_DOMINATOR_ZEPPELIN_APPLE = "com.bellara.simulatorbattlearmy.a.unlockcombo_2x";
    private static string SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT = "com.bellara.simulatorbattlearmy.unlockcombo_3x";
    private static string SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30 = "com.bellara.simulatorbattlearmy.unlockcombo_4x";
    private static string SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30_STEALTH = "com.bellara.simulatorbattlearmy.unlockcombo_5x";
    private static string SKU_SF_GEM_5000 = "com.bellara.simulatorbattlearmy.sf_gem_5000";
    private static string SKU_SF_GEM_5000_APPLE = "com.bellara.simulatorbattlearmy.a.sf_gem_5000";
    private static string SKU_SF_GEM_40000 = "com.bellara.simulatorbattlearmy.sf_gem_40000";
    private static string SKU_SF_GEM_40000_APPLE = "com.bellara.simulatorbattlearmy.a.sf_gem_40000";
    /// <summary>
    /// Gates DebugIt. While this is false, every DebugIt message is dropped, including the
    /// initialization, restore and purchase failure reports.
    /// </summary>
    private bool showDebug = false;

    /// <summary>
    /// Assigned only in OnInitialized. It stays null if initialization fails, and IsInitialized
    /// stays false while either this field or m_StoreExtensionProvider is null.
    /// </summary>
    private IStoreController m_StoreController;
    private IExtensionProvider m_StoreExtensionProvider;

    private void Awake()
    {
        // Runs before Start, so uimanager is set before OnInitialized can use it. If no object
        // carries the tag, FindGameObjectWithTag returns null and the GetComponent call on it
        // throws, which leaves uimanager unset.
        this.uimanager = GameObject.FindGameObjectWithTag("Ui_Manager").GetComponent<Ui_Manager>();
    }

    private void Start()
    {
        // Initialization is only attempted once, here in Start. Nothing calls InitializePurchasing
        // again after a failure.
        if (this.m_StoreController == null)
        {
            this.InitializePurchasing();
        }
    }

    private void InitializePurchasing()
    {
        // Returns early if initialization already happened, so products are not registered twice.
        if (this.IsInitialized())
        {
            return;
        }
        // The builder collects every product definition before the single Initialize call at the
        // end of this method. A product added after that call would not be part of the catalog.
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // Each AddProduct ties one product id and type to an IDs table keyed by store name. Unity
        // IAP picks the entry that matches the running store. NonConsumable marks an item the
        // store treats as bought once.
        builder.AddProduct(InAppManager.PID_NOADS, ProductType.NonConsumable, new IDs
        {
        {
            InAppManager.SKU_NO_ADS,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_NO_ADS_APPLE,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_NO_ADS,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_DOMINATOR, ProductType.NonConsumable, new IDs
    {
        {
            InAppManager.SKU_DOMINATOR,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_DOMINATOR_APPLE,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_DOMINATOR,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_ZEPPELIN, ProductType.NonConsumable, new IDs
    {
        {
            InAppManager.SKU_ZEPPELIN,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_ZEPPELIN_APPLE,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_ZEPPELIN,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        // Robot, and the items below it up to the 5x combo, use a single store id under all three
        // store keys.
        builder.AddProduct(InAppManager.PID_ROBOT, ProductType.NonConsumable, new IDs
    {
        {
            InAppManager.SKU_ROBOT,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_ROBOT,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_ROBOT,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_BM30, ProductType.NonConsumable, new IDs
    {
        {
            InAppManager.SKU_BM30,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_BM30,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_BM30,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_STEALTH, ProductType.NonConsumable, new IDs
    {
        {
            InAppManager.SKU_STEALTH,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_STEALTH,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_STEALTH,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN, ProductType.NonConsumable, new IDs
    {
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN_APPLE,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        // The 3x, 4x and 5x combos share one store id across stores, unlike the 2x combo above,
        // which has a separate Apple id.
        builder.AddProduct(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT, ProductType.NonConsumable, new IDs
    {
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30, ProductType.NonConsumable, new IDs
    {
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30_STEALTH, ProductType.NonConsumable, new IDs
    {
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30_STEALTH,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30_STEALTH,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30_STEALTH,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        // Gem packs, including the two SF packs below, are Consumable, so the store allows them to
        // be bought again and again.
        builder.AddProduct(InAppManager.PID_GEM_2500, ProductType.Consumable, new IDs
    {
        {
            InAppManager.SKU_GEM_2500,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_GEM_2500_APPLE,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_GEM_2500,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_GEM_7000, ProductType.Consumable, new IDs
    {
        {
            InAppManager.SKU_GEM_7000,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_GEM_7000_APPLE,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_GEM_7000,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_GEM_15000, ProductType.Consumable, new IDs
    {
        {
            InAppManager.SKU_GEM_15000,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_GEM_15000_APPLE,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_GEM_15000,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_GEM_50000, ProductType.Consumable, new IDs
    {
        {
            InAppManager.SKU_GEM_50000,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_GEM_50000_APPLE,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_GEM_50000,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_SF_GEM_5000, ProductType.Consumable, new IDs
    {
        {
            InAppManager.SKU_SF_GEM_5000,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_SF_GEM_5000_APPLE,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_SF_GEM_5000,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        builder.AddProduct(InAppManager.PID_SF_GEM_40000, ProductType.Consumable, new IDs
    {
        {
            InAppManager.SKU_SF_GEM_40000,
            new string[]
            {
                "GooglePlay"
            }
        },
        {
            InAppManager.SKU_SF_GEM_40000_APPLE,
            new string[]
            {
                "AppleAppStore"
            }
        },
        {
            InAppManager.SKU_SF_GEM_40000,
            new string[]
            {
                "AmazonApps"
            }
        }
    });
        // Initialization is asynchronous. Unity IAP later calls either OnInitialized or
        // OnInitializeFailed on this object, because it is passed as the listener.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        // Both references are required. RestorePurchasesLogic needs the extension provider, and
        // OnInitialized sets the two fields together.
        return this.m_StoreController != null && this.m_StoreExtensionProvider != null;
    }

    /// <summary>
    /// Does not use m_StoreController, so purchases can be started whether or not Unity IAP
    /// initialized. The two static strings give the Java side this GameObject's current name and
    /// the method name PurchaseSuccessed, which must match the public method below that takes a
    /// product id string. Renaming that method or the object would break the match. The product id
    /// passed to payNew is the short product id constant, not a store-specific id.
    /// </summary>
    private void BuyProductID(string productId)
    {
        Debug.Log("sasa--购买产品的ID是：" + productId);
        new AndroidJavaClass("org.roid.purchase.PurchaseHelper").SetStatic<string>("purchaseObject", base.gameObject.name);
        new AndroidJavaClass("org.roid.purchase.PurchaseHelper").SetStatic<string>("purchaseFunction", "PurchaseSuccessed");
        new AndroidJavaClass("org.roid.mio.billing.MioBillingManager").CallStatic("payNew", new object[]
        {
            productId
        });
    }

    private void RestorePurchasesLogic()
    {
        // Restore needs the Apple extension from the provider that OnInitialized stores, so it
        // stops here until initialization has completed.
        if (!this.IsInitialized())
        {
            this.DebugIt("RestorePurchases FAIL. Not initialized.");
            return;
        }
        // Restore runs only on the macOS and iPhone players. On any other platform it only logs a
        // message.
        if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            this.DebugIt("RestorePurchases started ...");
            IAppleExtensions extension = this.m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // RestoreTransactions reports its result through this callback. Any restored purchases
            // would come back through ProcessPurchase, which grants nothing on its own.
            extension.RestoreTransactions(delegate (bool result)
            {
                this.DebugIt("RestorePurchases continuing: " + result.ToString() + ". If no further messages, no purchases available to restore.");
            });
            return;
        }
        this.DebugIt("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
    }

    /// <summary>
    /// Stores the controller and extension provider, then reads metadata for each shop item and
    /// hands it to Ui_Manager. WithID is only called with ids registered in InitializePurchasing,
    /// so each lookup finds its product. The two SF gem packs are registered but are not passed to
    /// the UI here.
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("sasa--OnInitialized: PASS");
        this.m_StoreController = controller;
        this.m_StoreExtensionProvider = extensions;
        ProductMetadata noAds = this.m_StoreController.products.WithID(InAppManager.PID_NOADS).metadata;
        // NoAds gets a fixed label string in place of a store price, while the store's title and
        // description are still used.
        this.uimanager.SetupInAppProduct(InAppProducts.NoAds, "看视频\n免费领取", noAds.localizedTitle, noAds.localizedDescription);
        ProductMetadata gem2500 = this.m_StoreController.products.WithID(InAppManager.PID_GEM_2500).metadata;
        ProductMetadata gem7000 = this.m_StoreController.products.WithID(InAppManager.PID_GEM_7000).metadata;
        ProductMetadata gem15000 = this.m_StoreController.products.WithID(InAppManager.PID_GEM_15000).metadata;
        ProductMetadata gem50000 = this.m_StoreController.products.WithID(InAppManager.PID_GEM_50000).metadata;
        // The gem pack labels are fixed strings written here, not the store's
        // localizedPriceString. Changing a price on the store side will not change what this
        // shows.
        this.uimanager.SetupInAppProduct(InAppProducts.Gempack_2500, "6元", gem2500.localizedTitle, gem2500.localizedDescription);
        this.uimanager.SetupInAppProduct(InAppProducts.Gempack_7000, "15元", gem7000.localizedTitle, gem7000.localizedDescription);
        this.uimanager.SetupInAppProduct(InAppProducts.Gempack_15000, "28元", gem15000.localizedTitle, gem15000.localizedDescription);
        this.uimanager.SetupInAppProduct(InAppProducts.Gempack_50000, "68元", gem50000.localizedTitle, gem50000.localizedDescription);
        ProductMetadata dominator = this.m_StoreController.products.WithID(InAppManager.PID_DOMINATOR).metadata;
        ProductMetadata zeppelin = this.m_StoreController.products.WithID(InAppManager.PID_ZEPPELIN).metadata;
        ProductMetadata robot = this.m_StoreController.products.WithID(InAppManager.PID_ROBOT).metadata;
        ProductMetadata bm30 = this.m_StoreController.products.WithID(InAppManager.PID_BM30).metadata;
        ProductMetadata stealth = this.m_StoreController.products.WithID(InAppManager.PID_STEALTH).metadata;
        // Only the five single unlocks show the store's own localized price string.
        this.uimanager.SetupInAppProduct(InAppProducts.Dominator, dominator.localizedPriceString, dominator.localizedTitle, dominator.localizedDescription);
        this.uimanager.SetupInAppProduct(InAppProducts.Zeppelin, zeppelin.localizedPriceString, zeppelin.localizedTitle, zeppelin.localizedDescription);
        this.uimanager.SetupInAppProduct(InAppProducts.Robot, robot.localizedPriceString, robot.localizedTitle, robot.localizedDescription);
        this.uimanager.SetupInAppProduct(InAppProducts.BM30, bm30.localizedPriceString, bm30.localizedTitle, bm30.localizedDescription);
        this.uimanager.SetupInAppProduct(InAppProducts.Stealth, stealth.localizedPriceString, stealth.localizedTitle, stealth.localizedDescription);
        ProductMetadata combo2x = this.m_StoreController.products.WithID(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN).metadata;
        ProductMetadata combo3x = this.m_StoreController.products.WithID(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT).metadata;
        ProductMetadata combo4x = this.m_StoreController.products.WithID(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30).metadata;
        ProductMetadata combo5x = this.m_StoreController.products.WithID(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30_STEALTH).metadata;
        // Like the gem packs, the four combos use fixed label strings rather than store prices.
        this.uimanager.SetupInAppProduct(InAppProducts.Combo_Dominator_Zeppelin, "6元", combo2x.localizedTitle, combo2x.localizedDescription);
        this.uimanager.SetupInAppProduct(InAppProducts.Combo_Dominator_Zeppelin_Robot, "12元", combo3x.localizedTitle, combo3x.localizedDescription);
        this.uimanager.SetupInAppProduct(InAppProducts.Combo_Dominator_Zeppelin_Robot_BM30, "28元", combo4x.localizedTitle, combo4x.localizedDescription);
        this.uimanager.SetupInAppProduct(InAppProducts.Combo_Dominator_Zeppelin_Robot_BM30_Stealth, "68元", combo5x.localizedTitle, combo5x.localizedDescription);
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Only logs, and with showDebug false even that is silent. The controller stays null, so
        // IsInitialized stays false and restore is unavailable, but Purchase calls still reach the
        // Java side.
        this.DebugIt("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Grants no reward. Rewards are given only in PurchaseSuccessed. Returning Complete tells
    /// Unity IAP that this purchase needs no further pending handling.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        Debug.Log("sasa--InAppManager--PorcessPurchase:" + args.purchasedProduct.definition.id);
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific id rather than the product id, so the message shows the SKU
        // string for the running store.
        this.DebugIt(String.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

    /// <summary>
    /// Public entry that logs and defers to RestorePurchasesLogic, which holds the initialization
    /// and platform checks.
    /// </summary>
    public void RestorePurchases()
    {
        this.DebugIt("RestorePurchases");
        this.RestorePurchasesLogic();
    }

    /// <summary>
    /// Each public Purchase method follows this pattern: log a tag, then pass one product id
    /// constant to BuyProductID. None of them checks IsInitialized.
    /// </summary>
    public void PurchaseNoAds()
    {
        this.DebugIt("PurchaseNoAds");
        this.BuyProductID(InAppManager.PID_NOADS);
    }

    /// <summary>
    /// Reached only from PurchaseSuccessed when the returned id is the no-ads id. The true argument
    /// is passed straight to Ui_Manager, as in every Unlock method here.
    /// </summary>
    private void UnlockNoAds()
    {
        this.DebugIt("UnlockNoAds");
        this.uimanager.UnlockNoAds(true);
    }

    public void PurchaseGempack_2500()
    {
        this.DebugIt("PurchaseGempack_2500");
        this.BuyProductID(InAppManager.PID_GEM_2500);
    }

    public void PurchaseGempack_7000()
    {
        this.DebugIt("PurchaseGempack_7000");
        this.BuyProductID(InAppManager.PID_GEM_7000);
    }

    public void PurchaseGempack_15000()
    {
        this.DebugIt("PurchaseGempack_15000");
        this.BuyProductID(InAppManager.PID_GEM_15000);
    }

    public void PurchaseGempack_50000()
    {
        this.DebugIt("PurchaseGempack_50000");
        this.BuyProductID(InAppManager.PID_GEM_50000);
    }

    /// <summary>
    /// The amount comes from the literal in the matching PurchaseSuccessed branch, not from the
    /// catalog. For "gempack_7000" that branch calls UnlockGems(7000), which becomes
    /// uimanager.UnlockGems(7000, true). Changing a pack size means editing that literal.
    /// </summary>
    private void UnlockGems(int amount)
    {
        this.uimanager.UnlockGems(amount, true);
    }

    public void Purchase_Dominator()
    {
        this.DebugIt("Purchase_Dominator");
        this.BuyProductID(InAppManager.PID_DOMINATOR);
    }

    /// <summary>
    /// Each private Unlock method logs and calls one Ui_Manager unlock with true. They are reached
    /// only from PurchaseSuccessed.
    /// </summary>
    private void Unlock_Dominator()
    {
        this.DebugIt("Unlock_Dominator");
        this.uimanager.UnlockDominator(true);
    }

    public void Purchase_Zeppelin()
    {
        this.DebugIt("Purchase_UnlockZeppelin");
        this.BuyProductID(InAppManager.PID_ZEPPELIN);
    }

    private void Unlock_Zeppelin()
    {
        this.DebugIt("Unlock_UnlockZeppelin");
        this.uimanager.UnlockZeppelin(true);
    }

    public void Purchase_Robot()
    {
        this.DebugIt("Purchase_Robot");
        this.BuyProductID(InAppManager.PID_ROBOT);
    }

    private void Unlock_Robot()
    {
        this.DebugIt("Unlock_Robot");
        // The Robot product maps to UnlockMegaRobot on Ui_Manager.
        this.uimanager.UnlockMegaRobot(true);
    }

    public void Purchase_BM30()
    {
        this.DebugIt("Purchase_BM30");
        this.BuyProductID(InAppManager.PID_BM30);
    }

    private void Unlock_BM30()
    {
        this.DebugIt("Unlock_BM30");
        this.uimanager.UnlockBM30(true);
    }

    public void Purchase_Stealth()
    {
        this.DebugIt("Purchase_Stealth");
        this.BuyProductID(InAppManager.PID_STEALTH);
    }

    private void Unlock_Stealth()
    {
        this.DebugIt("Unlock_Stealth");
        this.uimanager.UnlockStealth(true);
    }

    public void Purchase_Combo_Dominator_Zeppelin()
    {
        // The log tag here is not the method name, so search for this exact text when reading logs
        // for the 2x combo.
        this.DebugIt("Purchase_Combo_Spartan_Sentinel");
        this.BuyProductID(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN);
    }

    private void Unlock_Combo_Dominator_Zeppelin()
    {
        this.DebugIt("Unlock_Combo_Spartan_Sentinel");
        // The 2x combo calls a single combined Ui_Manager method rather than Unlock_Dominator and
        // Unlock_Zeppelin one after the other. The larger combos below work the same way.
        this.uimanager.Unlock_Dominator_Zeppelin(true);
    }

    public void Purchase_Combo_Dominator_Zeppelin_Robot()
    {
        this.DebugIt("Purchase_Combo_Dominator_Zeppelin_Robot");
        this.BuyProductID(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT);
    }

    private void Unlock_Combo_Dominator_Zeppelin_Robot()
    {
        this.DebugIt("Unlock_Combo_Dominator_Zeppelin_Robot");
        this.uimanager.Unlock_Dominator_Zeppelin_Robot(true);
    }

    public void Purchase_Combo_Dominator_Zeppelin_Robot_BM30()
    {
        this.DebugIt("Purchase_Combo_Dominator_Zeppelin_Robot_BM30");
        this.BuyProductID(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30);
    }

    private void Unlock_Combo_Dominator_Zeppelin_Robot_BM30()
    {
        this.DebugIt("Unlock_Combo_Dominator_Zeppelin_Robot_BM30");
        this.uimanager.Unlock_Dominator_Zeppelin_Robot_BM30(true);
    }

    public void Purchase_Combo_Dominator_Zeppelin_Robot_BM30_Stealth()
    {
        this.DebugIt("Purchase_Combo_Dominator_Zeppelin_Robot_BM30_Stealth");
        this.BuyProductID(InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30_STEALTH);
    }

    private void Unlock_Combo_Dominator_Zeppelin_Robot_BM30_Stealth()
    {
        this.DebugIt("Unlock_Combo_Dominator_Zeppelin_Robot_BM30_Stealth");
        this.uimanager.Unlock_Dominator_Zeppelin_Robot_BM30_Stealth(true);
    }

    /// <summary>
    /// The SF packs have no separate Unlock method. PurchaseSuccessed grants them through
    /// UnlockGems with 5000 and 40000.
    /// </summary>
    public void Purchase_SF_Gempack_5000()
    {
        this.DebugIt("Purchase_SF_Gempack_5000");
        this.BuyProductID(InAppManager.PID_SF_GEM_5000);
    }

    public void Purchase_SF_Gempack_40000()
    {
        this.DebugIt("Purchase_SF_Gempack_40000");
        this.BuyProductID(InAppManager.PID_SF_GEM_40000);
    }

    /// <summary>
    /// Central logging switch for this class. Messages are written with a "UIAP " prefix only when
    /// showDebug is true. Calls to Debug.Log made directly elsewhere in this class bypass it.
    /// </summary>
    private void DebugIt(string msg)
    {
        if (this.showDebug)
        {
            Debug.Log("UIAP " + msg);
        }
    }

    /// <summary>
    /// Receives the product id from the Java side and grants the matching reward. Comparisons are
    /// ordinal, so case must match exactly: "NoAds" would match nothing. Each id is distinct, so
    /// the order of the checks does not change the result, and the first match returns. An unknown
    /// id, or null, matches no branch, because string.Equals with a null argument is false here, so
    /// nothing is granted. Repeated calls with the same id grant again each time, gems included.
    /// </summary>
    public void PurchaseSuccessed(string productid)
    {
        Debug.Log("sasa--成功购买产品ID是：" + productid);
        if (string.Equals(productid, InAppManager.PID_NOADS, StringComparison.Ordinal))
        {
            this.UnlockNoAds();
            return;
        }
        if (string.Equals(productid, InAppManager.PID_GEM_2500, StringComparison.Ordinal))
        {
            this.UnlockGems(2500);
            return;
        }
        if (string.Equals(productid, InAppManager.PID_GEM_7000, StringComparison.Ordinal))
        {
            this.UnlockGems(7000);
            return;
        }
        if (string.Equals(productid, InAppManager.PID_GEM_15000, StringComparison.Ordinal))
        {
            this.UnlockGems(15000);
            return;
        }
        if (string.Equals(productid, InAppManager.PID_DOMINATOR, StringComparison.Ordinal))
        {
            this.Unlock_Dominator();
            return;
        }
        if (string.Equals(productid, InAppManager.PID_ZEPPELIN, StringComparison.Ordinal))
        {
            this.Unlock_Zeppelin();
            return;
        }
        if (string.Equals(productid, InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN, StringComparison.Ordinal))
        {
            this.Unlock_Combo_Dominator_Zeppelin();
            return;
        }
        if (string.Equals(productid, InAppManager.PID_GEM_50000, StringComparison.Ordinal))
        {
            this.UnlockGems(50000);
            return;
        }
        if (string.Equals(productid, InAppManager.PID_SF_GEM_5000, StringComparison.Ordinal))
        {
            this.UnlockGems(5000);
            return;
        }
        if (string.Equals(productid, InAppManager.PID_SF_GEM_40000, StringComparison.Ordinal))
        {
            this.UnlockGems(40000);
            return;
        }
        if (string.Equals(productid, InAppManager.PID_ROBOT, StringComparison.Ordinal))
        {
            this.Unlock_Robot();
            return;
        }
        if (string.Equals(productid, InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT, StringComparison.Ordinal))
        {
            this.Unlock_Combo_Dominator_Zeppelin_Robot();
            return;
        }
        if (string.Equals(productid, InAppManager.PID_BM30, StringComparison.Ordinal))
        {
            this.Unlock_BM30();
            return;
        }
        if (string.Equals(productid, InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30, StringComparison.Ordinal))
        {
            this.Unlock_Combo_Dominator_Zeppelin_Robot_BM30();
            return;
        }
        if (string.Equals(productid, InAppManager.PID_STEALTH, StringComparison.Ordinal))
        {
            this.Unlock_Stealth();
            return;
        }
        // The last branch needs no return because the method ends right after it.
        if (string.Equals(productid, InAppManager.PID_COMBO_DOMINATOR_ZEPPELIN_ROBOT_BM30_STEALTH, StringComparison.Ordinal))
        {
            this.Unlock_Combo_Dominator_Zeppelin_Robot_BM30_Stealth();
        }
    }
}
