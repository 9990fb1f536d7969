// Stand-in for the shop item of the in-app purchase library (SIS) and its kinds of product.
namespace SIS
{
	public enum IAPType
	{
		consumable,
		nonConsumable,
		nonConsumableVirtual,
		subscription
	}

	public class IAPItem
	{
		public IAPType type;
		public bool purchased;

		public void Purchased(bool state)
		{
			purchased = state;
		}
	}
}
