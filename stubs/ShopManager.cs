// Stand-in for the shop scene of the in-app purchase library (SIS): the shop that exists, its items,
// its messages printed to the console, and the selection events that a click in the shop raises.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SIS
{
	public class ShopManager : MonoBehaviour
	{
		public static event Action<string> itemSelectedEvent;
		public static event Action<string> itemDeselectedEvent;

		static ShopManager instance;
		Dictionary<string, IAPItem> items = new Dictionary<string, IAPItem>();

		public ShopManager()
		{
			instance = this;
		}

		public static ShopManager GetInstance()
		{
			return instance;
		}

		public static IAPItem GetIAPItem(string id)
		{
			IAPItem item;
			instance.items.TryGetValue(id, out item);
			return item;
		}

		public static void ShowMessage(string text)
		{
			Console.WriteLine(text);
		}

		public void AddItem(string id, IAPItem item)
		{
			items[id] = item;
		}

		public void SelectItem(string id)
		{
			itemSelectedEvent?.Invoke(id);
		}

		public void DeselectItem(string id)
		{
			itemDeselectedEvent?.Invoke(id);
		}
	}
}
