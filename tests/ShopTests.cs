/*
 * Covers the coin shop and the dino shop, reached through main menu clicks or a direct Load. The
 * Services switches decide whether purchases are approved, the store is online and ads load.
 * Results are read from scene texts, button states, VariablesManager and the Output log.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class ShopTests : World
	{
		static string Text(string[] s) => LanguageManager.GetString(s);

		[Fact]
		public void ShopShowsPricesAnswersUnpaidAndGoesBackWhereItCameFrom()
		{
			Start();
			Do("wait 2");
			// Coins are set before the shop click so the shop shows 120 when it opens.
			PlayerPrefs.SetInt("Coins", 120);
			Do("click GameController OnClickShopButton");
			Assert.Equal("MenuBuyCoins", Scene);
			Assert.Equal("120", TextOf("CoinsText"));
			Assert.Equal("0.99 €", TextOf("Price400"));
			Assert.Equal("6.99 €", TextOf("PriceGold"));

			// An unapproved purchase only logs "not paid", and the coins stay 120.
			Do("click Store Buy400Coins");
			Assert.Contains("[store] coin400 not paid", Output);
			Assert.Equal("120", TextOf("CoinsText"));

			Do("click GameController OnClickSilverPackage");
			Assert.Equal("3.99 €", TextOf("PriceSilverTwo"));
			Do("click GameController OnCloseSilverPackage", "click GameController OnClickGoldPackage", "click Store BuyGoldPackage", "click GameController OnCloseGoldPackage");
			Assert.Null(Find("GoldPackageMenu"));
			Assert.False(VariablesManager.HasGold());

			// Back leads to the scene the shop was opened from: Main here, and MenuMyDino after
			// opening it from MyDino.
			Do("key escape");
			Assert.Equal("Main", Scene);
			Do("click GameController OnClickMyDinoButton", "click GameController OnClickBuyCoins", "click GameController OnClickBack");
			Assert.Equal("MenuMyDino", Scene);
		}

		[Fact]
		public void ApprovedPurchasesGrantWhatTheyShouldAndDisableOwnedPackages()
		{
			Start();
			Do("wait 2", "click GameController OnClickShopButton");
			Services.ApprovePurchases = true;

			Do("click Store Buy400Coins");
			Assert.Equal("400", TextOf("CoinsText"));
			Do("click Store BuyNoAds");
			Assert.Contains(Text(LanguageManager.noadsbought), Output);
			Assert.True(VariablesManager.HasNoAds());
			Do("click GameController OnClickSilverPackage", "click Store BuySilverPackage");
			Assert.Contains(Text(LanguageManager.silverbought), Output);
			Assert.True(VariablesManager.HasSilver());
			Do("click GameController OnClickGoldPackage", "click Store BuyGoldPackage");
			Assert.Contains(Text(LanguageManager.goldbought), Output);
			// The coins add up to 400 bought, 300 from silver and 800 from gold, and gold lifts
			// the best level to 17.
			Assert.Equal(400 + 300 + 800, VariablesManager.ShowCoins());
			Assert.True(VariablesManager.HasGold());
			Assert.True(VariablesManager.HasDino("rainbowtrex"));
			Assert.Equal(17, VariablesManager.ShowBestLevel());

			Do("click GameController OnClickBack", "click GameController OnClickShopButton");
			Do("click GameController OnClickGoldPackage");
			// Once the packages are owned, their buttons are disabled and NoAds loses its
			// AnimateButton. A second gold click logs no second purchase.
			Assert.False(Get<Button>("BtnNoAds").interactable);
			Assert.Null(Get<AnimateButton>("BtnNoAds"));
			Assert.False(Get<Button>("BtnBuyGold").interactable);
			Assert.Equal(Text(LanguageManager.alreadyhaveit), TextOf("BuyGoldText"));
			Do("click Store BuyGoldPackage");
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(Output, "purchase of goldpackage"));
		}

		[Fact]
		public void OfflineTheStoreStaysDownAndAPurchaseAlertsNoInternet()
		{
			Services.Online = false;
			Load("MenuBuyCoins");
			// Offline, the prices stay empty and a purchase alerts no internet without opening a
			// progress dialog.
			Assert.Equal("", TextOf("Price400"));
			Do("click Store Buy1500Coins");
			Assert.Contains(Text(LanguageManager.nointernet), Output);
			Assert.Null(AndroidNativeFunctions.ProgressDialog);
		}

		[Fact]
		public void MyDinoBuysADinoForCoinsAndGetsFreeCoinsByVideo()
		{
			Start();
			Do("wait 2");
			PlayerPrefs.SetInt("Coins", 200);
			// The Velociraptor costs 150 of the 200 coins, leaving 50, and becomes the selected
			// Player 1.
			Do("click GameController OnClickMyDinoButton", "click Velociraptor OnClickBuy");
			Assert.True(Get<Button>("VelociraptorYes").interactable);
			Do("click Velociraptor OnClickYes");
			Assert.Equal(50, VariablesManager.ShowCoins());
			Assert.True(VariablesManager.HasDino("velociraptor"));
			Assert.Equal(1, PlayerPrefs.GetInt("Player")); // the dino bought is the one that runs
			Assert.Null(Find("VelociraptorBuyMenu"));

			Do("click Triceratops OnClickBuy", "click Triceratops OnClickYes");
			// With 50 coins, Yes is disabled for the Triceratops and it is not bought.
			Assert.False(Get<Button>("TriceratopsYes").interactable);
			Assert.False(VariablesManager.HasDino("triceratops"));
			Do("click Triceratops OnClickNo");
			Assert.Null(Find("TriceratopsBuyMenu"));

			// A video adds 30 coins (50 to 80). After the alert is answered, escape closes
			// GetCoinsPanel back to MyDinoPanel.
			Do("click GetCoinsPanel SetActive true", "click GameController OnClickWatchVideo");
			Assert.Equal(80, VariablesManager.ShowCoins());
			Assert.Contains(Text(LanguageManager.receivedcoins), Output);
			Do("answer positive", "key escape");
			Assert.Null(Find("GetCoinsPanel"));
			Assert.NotNull(Find("MyDinoPanel"));
		}

		[Fact]
		public void BackCancelsALoadingVideoAndTheFifthVideoIsRefused()
		{
			Load("MenuMyDino");
			// While ads are held back, a progress dialog shows. Escape closes it, keeps the panel,
			// and stops the video from playing later.
			Services.AdsHeldBack = true;
			Do("click GetCoinsPanel SetActive true", "click GameController OnClickWatchVideo", "wait 1");
			Assert.NotNull(AndroidNativeFunctions.ProgressDialog);
			Do("key escape");
			Assert.Null(AndroidNativeFunctions.ProgressDialog);
			Assert.NotNull(Find("GetCoinsPanel"));
			Services.AdsHeldBack = false;
			Do("wait 1");
			Assert.Equal(0, Services.VideosShown);

			// Four videos give 4 × 30 = 120 coins, and the fifth click shows the limit alert.
			for (int i = 0; i < 5; i++) Do("click GameController OnClickWatchVideo");
			Assert.Equal(4, Services.VideosShown);
			Assert.Equal(120, VariablesManager.ShowCoins());
			Assert.Contains(Text(LanguageManager.limitvideos), Output);
		}
	}
}
