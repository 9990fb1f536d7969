// The start: does the host's part, as the game's scene and the purchase library would, and no more.
// Every purchase here answers unpaid, since no app store is reached.
using SIS;

IAPManager.isDebug = true;
ShopManager shop = new ShopManager();
IAPListener listener = new IAPListener();
listener.Init();
IAPManager.RequestProductData();

foreach(string id in args)
{
	shop.SelectItem(id);
	IAPManager.PurchaseProduct(id);
	shop.DeselectItem(id);
}
