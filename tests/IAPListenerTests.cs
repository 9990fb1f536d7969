/*
 * Drives IAPListener through the stubbed billing, shop and save layers and checks what each
 * purchase or failure leaves behind: saved values, in-memory funds, item flags and console text.
 * Each test raises an IAPManager or ShopManager event, and the listener, subscribed once for the
 * whole class, reacts. Each test gets a fresh instance, and with it its own save file, console
 * capture and current shop. DBManager funds persist across tests, so they are compared as
 * differences.
 */
using System;
using System.IO;
using Xunit;

// The tests share static state (the events, the save file, the console), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SIS.Tests
{
	public class IAPListenerTests : IDisposable
	{
		/// <summary>
		/// Constructing a ShopManager makes it the static instance, so each test starts with a live
		/// shop even after another test destroyed its own.
		/// </summary>
		ShopManager shop = new ShopManager();
		StringWriter console = new StringWriter();

		// Joined as the example joins it: Init subscribes for good, so it is called once for all tests.
		static IAPListenerTests()
		{
			// Calling Init per instance would add the handlers again for each test, so one
			// purchase would be granted more than once.
			new IAPListener().Init();
		}

		public IAPListenerTests()
		{
			// A unique temporary file per test means ES2 starts with no key saved.
			ES2.savePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
			// Purchases succeed by default; FailuresGrantNothingAndShowTheirErrors turns this off
			// itself.
			IAPManager.purchasesPaid = true;
			IAPManager.isDebug = false;
			Console.SetOut(console);
		}

		public void Dispose()
		{
			// File.Delete does not throw when the file was never written, as in
			// RestoreShowsItsMessage.
			File.Delete(ES2.savePath);
		}

		string Shown()
		{
			// Normalizing line endings lets expected strings use \n on any platform.
			return console.ToString().Replace(Environment.NewLine, "\n");
		}

		[Fact]
		public void CoinPackAddsToSaveAndFunds()
		{
			ES2.Save<int>(500, "Cystal");
			// DBManager funds are static and keep what earlier tests added, so only the change is
			// checked.
			int funds = DBManager.GetFunds("Cystal");

			IAPManager.PurchaseProduct("medium_coin_pack");

			// 500 saved plus 3000 from the pack gives 3500.
			Assert.Equal(3500, ES2.Load<int>("Cystal"));
			Assert.Equal(funds + 3000, DBManager.GetFunds("Cystal"));
			Assert.Equal("3000 coins were added to your balance!\n", Shown());
		}

		[Fact]
		public void EnergyPackAddsToSavedPower()
		{
			ES2.Save<int>(5, "Power");

			IAPManager.PurchaseProduct("big_energy");

			Assert.Equal(105, ES2.Load<int>("Power"));
			Assert.Equal("100 Energy were added to your balance!\n", Shown());
		}

		[Fact]
		public void NoAdsDisablesAds()
		{
			ES2.Save<int>(0, "Ads");

			IAPManager.PurchaseProduct("no_ads");

			Assert.Equal(1, ES2.Load<int>("Ads"));
			Assert.Equal("Ads disabled!\n", Shown());
		}

		[Fact]
		public void RestoreShowsItsMessage()
		{
			IAPManager.PurchaseProduct("restore");

			Assert.Equal("Restored transactions!\n", Shown());
		}

		[Theory]
		[InlineData(IAPType.nonConsumable, true)]
		[InlineData(IAPType.nonConsumableVirtual, true)]
		[InlineData(IAPType.subscription, true)]
		[InlineData(IAPType.consumable, false)]
		public void OnlyPermanentItemsShowAsBought(IAPType type, bool bought)
		{
			IAPItem item = new IAPItem { type = type };
			shop.AddItem("skin", item);

			IAPManager.PurchaseProduct("skin");

			Assert.Equal(bought, item.purchased);
		}

		[Theory]
		[InlineData("GoldMine1", "GoldMine", 1, 350)]
		[InlineData("FrozenStick0", "FrozenStick", 1, 1000)]
		[InlineData("finger_dmg3", "finger_dmg", 13, 1260)]
		public void UpgradeSavesLevelAndTakesPrice(string id, string family, int level, int price)
		{
			// 5000 covers every expected price; for finger_dmg3 the listener must save level 13
			// and leave 5000 - 1260 = 3740.
			ES2.Save<int>(5000, "Cystal");

			IAPManager.PurchaseProduct(id);

			Assert.Equal(level, ES2.Load<int>(family));
			Assert.Equal(5000 - price, ES2.Load<int>("Cystal"));
			Assert.Equal("Level Up!\n", Shown());
		}

		[Fact]
		public void FailuresGrantNothingAndShowTheirErrors()
		{
			ES2.Save<int>(500, "Cystal");
			int funds = DBManager.GetFunds("Cystal");
			// Unpaid purchases raise the failed event, so both error messages must appear in call
			// order and nothing is granted.
			IAPManager.purchasesPaid = false;

			IAPManager.PurchaseProduct("medium_coin_pack");
			IAPManager.RequestProductData();

			Assert.Equal(500, ES2.Load<int>("Cystal"));
			Assert.Equal(funds, DBManager.GetFunds("Cystal"));
			Assert.Equal("Purchase of medium_coin_pack failed: it was not paid.\n"
				+ "No app store is available: the product list could not be loaded.\n", Shown());
		}

		[Fact]
		public void SelectionIsLoggedInDebugModeOnly()
		{
			// isDebug is still false from the constructor, so this first pair must print nothing.
			shop.SelectItem("skin");
			shop.DeselectItem("skin");
			IAPManager.isDebug = true;
			shop.SelectItem("skin");
			shop.DeselectItem("skin");

			Assert.Equal("Selected: skin\nDeselected: skin\n", Shown());
		}

		[Theory]
		[InlineData("small_coin_pack", "Cystal")]
		[InlineData("small_energy", "Power")]
		[InlineData("no_ads", "Ads")]
		public void PackWithoutSavedKeyGrantsNothing(string id, string key)
		{
			int funds = DBManager.GetFunds("Cystal");

			IAPManager.PurchaseProduct(id);

			// With no key saved beforehand, the pack must not create one.
			Assert.False(ES2.Exists(key));
			Assert.Equal(funds, DBManager.GetFunds("Cystal"));
			Assert.Equal("", Shown());
		}

		[Fact]
		public void WithoutShopCoinPackIsGrantedSilently()
		{
			IAPItem item = new IAPItem { type = IAPType.nonConsumable };
			shop.AddItem("medium_coin_pack", item);
			// Destroy makes the shop test false while it stays the static instance; the coins are
			// still granted, but the item stays unmarked and nothing is printed.
			UnityEngine.Object.Destroy(shop);
			ES2.Save<int>(500, "Cystal");
			int funds = DBManager.GetFunds("Cystal");

			IAPManager.PurchaseProduct("medium_coin_pack");

			Assert.Equal(3500, ES2.Load<int>("Cystal"));
			Assert.Equal(funds + 3000, DBManager.GetFunds("Cystal"));
			Assert.False(item.purchased);
			Assert.Equal("", Shown());
		}

		[Fact]
		public void UnlistedIdChangesNothing()
		{
			ES2.Save<int>(500, "Cystal");

			IAPManager.PurchaseProduct("unknown_pack");

			// Comparing the whole file shows that no other key was written.
			Assert.Equal("Cystal\t500\n", File.ReadAllText(ES2.savePath).Replace(Environment.NewLine, "\n"));
			Assert.Equal("", Shown());
		}
	}
}
