/*
 * Applies the results of store events to saved game data and shows feedback in the shop UI. Init
 * attaches this component's handlers to the static events on IAPManager and ShopManager, and
 * nothing here reacts until that has happened. A successful purchase id flows into
 * HandleSuccessfulPurchase. That method first marks permanent items as owned through the shop,
 * then switches on the id to change ES2-saved keys such as "Cystal", "Power", "Ads" and the
 * per-upgrade level keys. Failure texts are passed straight to ShopManager.ShowMessage, and
 * selection changes are only logged in debug mode. Every message needs a ShopManager instance to
 * be present; without one it is dropped.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SIS
{
	/// <summary>
	/// Holds no per-purchase state of its own. Every effect is written at once to ES2 storage, to
	/// DBManager or to the shop UI, so any instance that has called Init applies each purchase
	/// event it receives.
	/// </summary>
	public class IAPListener : MonoBehaviour 
	{
		private static Dictionary<string, int> s_dic;

		/// <summary>
		/// Must run before any purchase result can be handled, because the handlers are attached
		/// only here. C# events keep every subscription, so calling Init twice makes each event run
		/// its handler twice. For example, one small_coin_pack purchase would then add 2000 instead
		/// of 1000.
		/// </summary>
		public void Init()
		{
			IAPManager.inventoryRequestFailedEvent += HandleFailedInventory;
			IAPManager.purchaseSucceededEvent += HandleSuccessfulPurchase;
			IAPManager.purchaseFailedEvent += HandleFailedPurchase;
			
			ShopManager.itemSelectedEvent += HandleSelectedItem;
			ShopManager.itemDeselectedEvent += HandleDeselectedItem;
		}

		/// <summary>
		/// id is the product identifier reported as purchased. The result is built in two stages.
		/// First, ownership is marked through the shop's IAPItem. Then a switch applies the reward
		/// or upgrade tied to that id. An id that matches no case gets only the first stage.
		/// </summary>
		public void HandleSuccessfulPurchase(string id)
		{
			if(IAPManager.isDebug)
				Debug.Log("HandleSuccessfulPurchase: "+id);

			// item stays null when no ShopManager instance exists. In that case ownership is not
			// marked, but the switch below still applies the reward, so saved values change even
			// without a shop in the scene.
			IAPItem item = null;
			if(ShopManager.GetInstance())
				item = ShopManager.GetIAPItem(id);

			if(item != null)
			{
				// Only non-consumable, virtual non-consumable and subscription items are flagged
				// as purchased; consumable types pass through here unflagged.
				if(item.type == IAPType.nonConsumable || item.type == IAPType.nonConsumableVirtual || item.type == IAPType.subscription)
					item.Purchased(true);
			}
		    
		    // Case labels must match the product ids exactly, including letter case. The switch
		    // has no default, so any other id leaves all saved values unchanged.
		    switch (id)
		    {
		        // Coin packs credit the "Cystal" balance in two places: the ES2 saved value and
		        // DBManager.IncreaseFunds, with the same amount in both. The amounts are 1000
		        // (small), 3000 (medium), 6500 (big), 15000 (xl) and 43750 (huge).
		        case "small_coin_pack":
		            
		            // The credit happens only if the "Cystal" key already exists in storage. On a
		            // save without that key, nothing is added and no message is shown, even though
		            // the purchase was reported as a success.
		            if (ES2.Exists("Cystal"))
		            {
		                // Read-modify-write on the stored balance: a saved 200 becomes 1200. The
		                // DBManager call on the next line is separate, so the two stores each
		                // receive the increase independently.
		                ES2.Save<int>(ES2.Load<int>("Cystal") + 1000, "Cystal");
		                DBManager.IncreaseFunds("Cystal", 1000);
		                ShowMessage("1000 coins were added to your balance!");
		            }

		            break;
                
		        case "medium_coin_pack":

		            if (ES2.Exists("Cystal"))
		            {
		                ES2.Save<int>(ES2.Load<int>("Cystal") + 3000, "Cystal");
		                DBManager.IncreaseFunds("Cystal", 3000);
		                ShowMessage("3000 coins were added to your balance!");
		            }

		            break;

		        case "big_coin_pack":

		            if (ES2.Exists("Cystal"))
		            {
		                ES2.Save<int>(ES2.Load<int>("Cystal") + 6500, "Cystal");
		                DBManager.IncreaseFunds("Cystal", 6500);
		                ShowMessage("6500 coins were added to your balance!");
		            }

		            break;

		        case "xl_coin_pack":

		            if (ES2.Exists("Cystal"))
		            {
		                ES2.Save<int>(ES2.Load<int>("Cystal") + 15000, "Cystal");
		                DBManager.IncreaseFunds("Cystal", 15000);
		                ShowMessage("15000 coins were added to your balance!");
		            }

		            break;

		        case "huge_coin_pack":

		            if (ES2.Exists("Cystal"))
		            {
		                ES2.Save<int>(ES2.Load<int>("Cystal") + 43750, "Cystal");
		                DBManager.IncreaseFunds("Cystal", 43750);
		                ShowMessage("43750 coins were added to your balance!");
		            }

		            break;

		        // Energy packs add to "Power" in ES2 only; there is no DBManager call. The amounts
		        // are +30 here and +100 for big_energy, and again only when the key already
		        // exists.
		        case "small_energy":

		            if (ES2.Exists("Power"))
		            {
		                ES2.Save<int>(ES2.Load<int>("Power") + 30, "Power");
		                ShowMessage("30 Energy were added to your balance!");
		            }

		            break;

		        case "big_energy":

		            if (ES2.Exists("Power"))
		            {
		                ES2.Save<int>(ES2.Load<int>("Power") + 100, "Power");
		                ShowMessage("100 Energy were added to your balance!");
		            }

		            break;

		        // Writes 1 to "Ads" whatever its previous value was, but only when the key already
		        // exists; otherwise no message appears either.
		        case "no_ads":

		            if (ES2.Exists("Ads"))
		            {
		                ES2.Save<int>(1, "Ads");
		                ShowMessage("Ads disabled!");
		            }

		            break;

		        // Shows a message only; no saved value changes in this case.
		        case "restore":

		            ShowMessage("Restored transactions!");

		            break;
                
		        // The upgrade cases from here to the end share one pattern: write the new level to
		        // the upgrade's key, then subtract that step's cost from the ES2 "Cystal" balance.
		        // Unlike the coin packs, they do not test that "Cystal" exists, they make no
		        // DBManager call, and they do no balance check before saving. With 2000 stored,
		        // GoldMine1 saves 1650.
		        case "GoldMine1":

		            // The level is stored as an absolute value, not an increment. Handling
		            // GoldMine1 twice therefore leaves the level at 1 but deducts 350 each time.
		            ES2.Save<int>(1, "GoldMine");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 350, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "GoldMine2":

		            ES2.Save<int>(2, "GoldMine");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 760, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "GoldMine3":

		            ES2.Save<int>(3, "GoldMine");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1780, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "GoldMine4":

		            ES2.Save<int>(4, "GoldMine");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 3520, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "GoldMine5":

		            ES2.Save<int>(5, "GoldMine");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 6730, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        // Cannon follows the same pattern: levels 1 to 5, costing 250, 540, 1150, 2540 and
		        // 5210.
		        case "Cannon1":

		            ES2.Save<int>(1, "Cannon");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 250, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Cannon2":

		            ES2.Save<int>(2, "Cannon");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 540, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Cannon3":

		            ES2.Save<int>(3, "Cannon");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1150, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Cannon4":

		            ES2.Save<int>(4, "Cannon");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 2540, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Cannon5":

		            ES2.Save<int>(5, "Cannon");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 5210, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        // Bazooka follows the same pattern: levels 1 to 5, costing 400, 830, 1750, 3860
		        // and 7545.
		        case "Bazooka1":

		            ES2.Save<int>(1, "Bazooka");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 400, "Cystal");
                    ShowMessage("Level Up!");
                    
                    break;

		        case "Bazooka2":

		            ES2.Save<int>(2, "Bazooka");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 830, "Cystal");
                    ShowMessage("Level Up!");

                    break;

		        case "Bazooka3":

		            ES2.Save<int>(3, "Bazooka");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1750, "Cystal");
                    ShowMessage("Level Up!");

                    break;

		        case "Bazooka4":

		            ES2.Save<int>(4, "Bazooka");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 3860, "Cystal");
                    ShowMessage("Level Up!");

                    break;

		        case "Bazooka5":

		            ES2.Save<int>(5, "Bazooka");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 7545, "Cystal");
                    ShowMessage("Level Up!");

                    break;

		        // StickWall follows the same pattern: levels 1 to 5, costing 550 up to 11260.
		        case "StickWall1":

		            ES2.Save<int>(1, "StickWall");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 550, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "StickWall2":

		            ES2.Save<int>(2, "StickWall");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1120, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "StickWall3":

		            ES2.Save<int>(3, "StickWall");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 2370, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "StickWall4":

		            ES2.Save<int>(4, "StickWall");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 4830, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "StickWall5":

		            ES2.Save<int>(5, "StickWall");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 11260, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        // From FrozenStick on, the id suffixes start at 0 and the stored level is the
		        // suffix plus one. FrozenStick0 saves 1 and FrozenStick5 saves 6, giving six
		        // levels. The same offset holds for JimmyX, Helicopter, AutoStick and IronStick.
		        // In each of these groups, step 0 costs more than step 1 (here 1000 against 450).
		        case "FrozenStick0":

		            ES2.Save<int>(1, "FrozenStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1000, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "FrozenStick1":
		            
		            ES2.Save<int>(2, "FrozenStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 450, "Cystal");
		            ShowMessage("Level Up!");

		            break;
		            
		        case "FrozenStick2":
		            
		            ES2.Save<int>(3, "FrozenStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 930, "Cystal");
		            ShowMessage("Level Up!");

		            break;
		            
		        case "FrozenStick3":
		            
		            ES2.Save<int>(4, "FrozenStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1950, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "FrozenStick4":
		            
		            ES2.Save<int>(5, "FrozenStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 4220, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "FrozenStick5":
		            
		            ES2.Save<int>(6, "FrozenStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 8050, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        // JimmyX uses the same offset: suffix 0 saves level 1 for 1500, and suffix 5 saves
		        // level 6 for 11500.
		        case "JimmyX0":
		            
		            ES2.Save<int>(1, "JimmyX");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1500, "Cystal");
		            ShowMessage("Level Up!");

		            break;
		            
		        case "JimmyX1":
		            
		            ES2.Save<int>(2, "JimmyX");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 570, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "JimmyX2":
		            
		            ES2.Save<int>(3, "JimmyX");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1240, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "JimmyX3":
		            
		            ES2.Save<int>(4, "JimmyX");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 2500, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "JimmyX4":
		            
		            ES2.Save<int>(5, "JimmyX");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 6020, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "JimmyX5":
		            
		            ES2.Save<int>(6, "JimmyX");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 11500, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        // Helicopter uses the same offset, with costs from 2000 for suffix 0 down to 655
		        // for suffix 1, then rising to 12900.
		        case "Helicopter0":
		            
		            ES2.Save<int>(1, "Helicopter");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 2000, "Cystal");
		            ShowMessage("Level Up!");

		            break;
		            
		        case "Helicopter1":
		            
		            ES2.Save<int>(2, "Helicopter");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 655, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Helicopter2":
		            
		            ES2.Save<int>(3, "Helicopter");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1350, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Helicopter3":
		            
		            ES2.Save<int>(4, "Helicopter");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 2840, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Helicopter4":
		            
		            ES2.Save<int>(5, "Helicopter");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 6250, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Helicopter5":
		            
		            ES2.Save<int>(6, "Helicopter");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 12900, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        // AutoStick uses the same offset, with costs 2500, 725, 1530, 3569, 7840 and
		        // 14560.
		        case "AutoStick0":
		            
		            ES2.Save<int>(1, "AutoStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 2500, "Cystal");
		            ShowMessage("Level Up!");

		            break;
		            
		        case "AutoStick1":
		            
		            ES2.Save<int>(2, "AutoStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 725, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "AutoStick2":
		            
		            ES2.Save<int>(3, "AutoStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1530, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "AutoStick3":
		            
		            ES2.Save<int>(4, "AutoStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 3569, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "AutoStick4":
		            
		            ES2.Save<int>(5, "AutoStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 7840, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "AutoStick5":
		            
		            ES2.Save<int>(6, "AutoStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 14560, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        // IronStick uses the same offset and has the largest single deduction in this
		        // switch: 24560 for IronStick5, which saves level 6.
		        case "IronStick0":
		            
		            ES2.Save<int>(1, "IronStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 4000, "Cystal");
		            ShowMessage("Level Up!");

		            break;
		            
		        case "IronStick1":
		            
		            ES2.Save<int>(2, "IronStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1250, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "IronStick2":
		            
		            ES2.Save<int>(3, "IronStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 2680, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "IronStick3":
		            
		            ES2.Save<int>(4, "IronStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 5940, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "IronStick4":
		            
		            ES2.Save<int>(5, "IronStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 12460, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "IronStick5":
		            
		            ES2.Save<int>(6, "IronStick");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 24560, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        // Healing, and PowerBomb after it, return to suffixes 1 to 5 where the stored
		        // level equals the suffix; Healing costs 150 up to 3560.
		        case "Healing1":
		            
		            ES2.Save<int>(1, "Healing");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 150, "Cystal");
		            ShowMessage("Level Up!");

		            break;
		            
		        case "Healing2":
		            
		            ES2.Save<int>(2, "Healing");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 356, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Healing3":
		            
		            ES2.Save<int>(3, "Healing");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 720, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Healing4":
		            
		            ES2.Save<int>(4, "Healing");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1504, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "Healing5":
		            
		            ES2.Save<int>(5, "Healing");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 3560, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        // PowerBomb costs 350, 850, 1735, 3840 and 7504 for levels 1 to 5.
		        case "PowerBomb1":
		            
		            ES2.Save<int>(1, "PowerBomb");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 350, "Cystal");
		            ShowMessage("Level Up!");

		            break;
		            
		        case "PowerBomb2":
		            
		            ES2.Save<int>(2, "PowerBomb");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 850, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "PowerBomb3":
		            
		            ES2.Save<int>(3, "PowerBomb");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 1735, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "PowerBomb4":
		            
		            ES2.Save<int>(4, "PowerBomb");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 3840, "Cystal");
		            ShowMessage("Level Up!");

		            break;

		        case "PowerBomb5":
		            
		            ES2.Save<int>(5, "PowerBomb");
		            ES2.Save<int>(ES2.Load<int>("Cystal") - 7504, "Cystal");
		            ShowMessage("Level Up!");

		            break;
                
		        // finger_dmg stores a damage value rather than a level number. Suffixes 1 to 10
		        // map to 7, 10, 13, 17, 21, 25, 30, 35, 40 and 50, so whatever reads "finger_dmg"
		        // receives the value itself, not an index into a table.
		        case "finger_dmg1":

			        ES2.Save<int>(7, "finger_dmg");
			        ES2.Save<int>(ES2.Load<int>("Cystal") - 420, "Cystal");
			        ShowMessage("Level Up!");

			        break;
                
		        case "finger_dmg2":

			        ES2.Save<int>(10, "finger_dmg");
			        ES2.Save<int>(ES2.Load<int>("Cystal") - 750, "Cystal");
			        ShowMessage("Level Up!");

			        break;
                
		        case "finger_dmg3":

			        ES2.Save<int>(13, "finger_dmg");
			        ES2.Save<int>(ES2.Load<int>("Cystal") - 1260, "Cystal");
			        ShowMessage("Level Up!");

			        break;

		        case "finger_dmg4":

			        ES2.Save<int>(17, "finger_dmg");
			        ES2.Save<int>(ES2.Load<int>("Cystal") - 2050, "Cystal");
			        ShowMessage("Level Up!");

			        break;

		        case "finger_dmg5":

			        ES2.Save<int>(21, "finger_dmg");
			        ES2.Save<int>(ES2.Load<int>("Cystal") - 3850, "Cystal");
			        ShowMessage("Level Up!");

			        break;

		        case "finger_dmg6":

			        ES2.Save<int>(25, "finger_dmg");
			        ES2.Save<int>(ES2.Load<int>("Cystal") - 6570, "Cystal");
			        ShowMessage("Level Up!");

			        break;

		        case "finger_dmg7":

			        ES2.Save<int>(30, "finger_dmg");
			        ES2.Save<int>(ES2.Load<int>("Cystal") - 9540, "Cystal");
			        ShowMessage("Level Up!");

			        break;

		        case "finger_dmg8":

			        ES2.Save<int>(35, "finger_dmg");
			        ES2.Save<int>(ES2.Load<int>("Cystal") - 14500, "Cystal");
			        ShowMessage("Level Up!");

			        break;

		        case "finger_dmg9":

			        ES2.Save<int>(40, "finger_dmg");
			        ES2.Save<int>(ES2.Load<int>("Cystal") - 22340, "Cystal");
			        ShowMessage("Level Up!");

			        break;

		        // This is the highest step here: it stores 50 and deducts 28500. There is no case
		        // for a suffix above 10.
		        case "finger_dmg10":

			        ES2.Save<int>(50, "finger_dmg");
			        ES2.Save<int>(ES2.Load<int>("Cystal") - 28500, "Cystal");
			        ShowMessage("Level Up!");

			        break;

                
		    }
		}

		/// <summary>
		/// Forwards text to the shop UI only when a ShopManager instance exists; otherwise the text
		/// is discarded without logging. Every reward message in the switch goes through here.
		/// </summary>
		void ShowMessage(string text)
		{
			if(ShopManager.GetInstance())
				ShopManager.ShowMessage(text);
		}

		/// <summary>
		/// The error string is shown verbatim, so the player sees whatever text the store layer
		/// reports for an inventory request failure.
		/// </summary>
		void HandleFailedInventory(string error)
		{
			if(ShopManager.GetInstance())
				ShopManager.ShowMessage(error);
		}

		/// <summary>
		/// Purchase failures are shown the same way. No saved values are touched, and no item is
		/// marked as purchased on this path.
		/// </summary>
		void HandleFailedPurchase(string error)
		{
			if(ShopManager.GetInstance())
				ShopManager.ShowMessage(error);
		}
				
		/// <summary>
		/// A trace only, printed when IAPManager.isDebug is set; selecting an item changes nothing
		/// in saved data.
		/// </summary>
		void HandleSelectedItem(string id)
		{
			if(IAPManager.isDebug)
				Debug.Log("Selected: "+id);
		}

		/// <summary>
		/// The counterpart of the selection trace, with the same debug-only condition and no effect
		/// on saved data.
		/// </summary>
		void HandleDeselectedItem(string id)
		{
			if(IAPManager.isDebug)
				Debug.Log("Deselected: "+id);
		}
	}
}
