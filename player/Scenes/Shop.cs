/*
 * Builds the two shop scenes from code. Each layout first creates the shared sound, the kept
 * object, the camera and the canvas, then a controller and its UI. Every button is given a target
 * component and the name of the method its click calls. The labels it holds are stored in fields
 * on that component, so the controllers get their texts directly. The detail menus, the confirm
 * menus and the get-coins panel start inactive.
 */
using UnityEngine;
using UnityEngine.UI;
using static Player.Build;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterShop()
		{
			// The name is the key the layout is registered under; MenuMyDinoGameController loads
			// "MenuBuyCoins" by this same string.
			Add("MenuBuyCoins", MenuBuyCoins);
			Add("MenuMyDino", MenuMyDino);
		}

		/// <summary>The coin shop: coins, the four coin packs, No Ads, and the Silver and Gold packages with their detail panels.</summary>
		static void MenuBuyCoins()
		{
			Sounds();
			Kept();
			Camera();
			var canvas = Canvas();
			// The controller holds the screen's texts; the store component beside it holds the
			// price labels and answers the purchase buttons.
			var c = Obj("GameController", null, "GameController").Add<BuyCoinsGameController>();
			var store = Obj("Store").Add<PurchaseController>();

			c.CoinsText = Label("CoinsText", canvas);
			// Button returns the button's object, so the back label is made its child and kept in
			// the controller's back field.
			c.back = Label("BackText", Button("BtnBack", canvas, c, "OnClickBack"));
			c.shop = Label("ShopTitle", canvas);

			// Each pack is wired to its own store method. For "400", Pack makes Btn400Coins
			// calling Buy400Coins and a Coins400 label reading 400, then returns the Price400
			// label as txt400.
			store.txt400 = Pack("400", canvas, store, "Buy400Coins");
			store.txt1500 = Pack("1500", canvas, store, "Buy1500Coins");
			store.txt3000 = Pack("3000", canvas, store, "Buy3000Coins");
			store.txt6000 = Pack("6000", canvas, store, "Buy6000Coins");

			var noAds = Button("BtnNoAds", canvas, store, "BuyNoAds");
			// Only the No Ads button gets AnimateButton.
			noAds.Add<AnimateButton>();
			c.disableads = Label("DisableAdsText", noAds);
			store.txtnoads = Label("PriceNoAds", noAds);

			// The package buttons call the controller, not the store, and open the detail menus
			// below; buying is done from inside those menus.
			var silver = Button("BtnSilverPackage", canvas, c, "OnClickSilverPackage");
			c.silverpackage = Label("SilverPackageText", silver);
			store.txtSilverPackage = Label("PriceSilver", silver);
			var gold = Button("BtnGoldPackage", canvas, c, "OnClickGoldPackage");
			c.goldpackage = Label("GoldPackageText", gold);
			store.txtGoldPackage = Label("PriceGold", gold);

			// Created inactive and kept in silverPackageMenu, so it stays hidden until shown. Its
			// buy button goes to the store and its close button to the controller.
			var silverMenu = Obj("SilverPackageMenu", canvas, active: false);
			c.silverPackageTwo = Label("SilverPackageTitle", silverMenu);
			c.premiumpackageSilver = Label("PremiumSilver", silverMenu);
			c.featuresSilver = Label("FeaturesSilver", silverMenu);
			c.foreverSilver = Label("ForeverSilver", silverMenu);
			store.txtTwoSilverPackage = Label("PriceSilverTwo", silverMenu);
			c.buySilver = Label("BuySilverText", Button("BtnBuySilver", silverMenu, store, "BuySilverPackage"));
			Button("BtnCloseSilver", silverMenu, c, "OnCloseSilverPackage");
			c.silverPackageMenu = silverMenu;

			// Mirrors the silver menu name for name, with Gold in place of Silver.
			var goldMenu = Obj("GoldPackageMenu", canvas, active: false);
			c.goldPackageTwo = Label("GoldPackageTitle", goldMenu);
			c.premiumpackageGold = Label("PremiumGold", goldMenu);
			c.featuresGold = Label("FeaturesGold", goldMenu);
			c.foreverGold = Label("ForeverGold", goldMenu);
			store.txtTwoGoldPackage = Label("PriceGoldTwo", goldMenu);
			c.buyGold = Label("BuyGoldText", Button("BtnBuyGold", goldMenu, store, "BuyGoldPackage"));
			Button("BtnCloseGold", goldMenu, c, "OnCloseGoldPackage");
			c.goldPackageMenu = goldMenu;
		}

		/// <summary>A coin pack's button: its amount and its price from the store.</summary>
		static Text Pack(string coins, GameObject parent, PurchaseController store, string method)
		{
			var button = Button("Btn" + coins + "Coins", parent, store, method);
			Label("Coins" + coins, button, coins);
			// Only the price label is returned; the amount label gets its fixed text here.
			return Label("Price" + coins, button);
		}

		/// <summary>The dinos for sale (object name, which BuyDino stores, and price in coins).</summary>
		static readonly (string name, int price)[] dinosForSale =
		{
			("Velociraptor", 150), ("Stegosaurus", 150), ("RedTRex", 150), ("Spinosaurus", 300), ("Triceratops", 300),
			("Trachodon", 300), ("PinkTrachodon", 500), ("Saurolophus", 500), ("RainbowTRex", 1000), ("Parasaurolophus", 800),
		};

		/// <summary>My Dino: each dino's buy button with its confirm menu, the way to the shop, and the get-coins panel with its video.</summary>
		static void MenuMyDino()
		{
			Sounds();
			Kept();
			Camera();
			var canvas = Canvas();
			var c = Obj("GameController", null, "GameController").Add<MenuMyDinoGameController>();

			// The dinos panel is active from the start, unlike the buy menus and the get-coins
			// panel.
			var dinos = Obj("MyDinoPanel", canvas);
			Button("BtnBack", dinos, c, "OnClickBack");
			Button("BtnBuyCoins", dinos, c, "OnClickBuyCoins");
			// One BuyOnClick per dino receives its price label, its buy button, its confirm menu
			// and that menu's Yes button. For Velociraptor the label reads 150 and the menu is
			// VelociraptorBuyMenu.
			foreach (var (name, price) in dinosForSale)
			{
				var buy = Obj(name, dinos).Add<BuyOnClick>();
				buy.stringCoinsNecesarios = Label(name + "Price", buy.gameObject, price.ToString()).gameObject;
				Button("BtnBuy" + name, buy.gameObject, buy, "OnClickBuy");
				// The confirm menu hangs from the canvas, not the dinos panel, so hiding the dinos
				// panel does not hide it.
				var menu = Obj(name + "BuyMenu", canvas, active: false);
				buy.textCoinsToModify = Label(name + "BuyText", menu).gameObject;
				buy.yesButton = Button(name + "Yes", menu, buy, "OnClickYes");
				Button(name + "No", menu, buy, "OnClickNo");
				buy.buyMenu = menu;
			}

			var coins = Obj("GetCoinsPanel", canvas, active: false);
			// The rewarded-video component sits on the get-coins panel and is handed to the
			// controller, whose OnClickWatchVideo plays it.
			c.showVideoRewarded = coins.Add<ShowVideoRewarded>();
			Button("BtnWatchVideo", coins, c, "OnClickWatchVideo");
			Button("BtnBackGetCoins", coins, c, "OnClickBackGetCoins");
			// One click makes two calls: the get-coins panel is shown and the dinos panel hidden.
			// OnClickBackGetCoins reverses both.
			var open = Button("BtnGetCoins", dinos, coins, "SetActive", "true");
			open.GetComponent<Button>().onClick.AddPersistentCall(dinos, "SetActive", "false");

			c.myDinoPanel = dinos;
			c.getCoinsPanel = coins;
		}
	}
}
