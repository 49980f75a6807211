// Stand-in for Prime31 IAP Combo (billing): a product as the store describes it.
namespace Prime31
{
	public class IAPProduct
	{
		public string productId;
		public string title;
		public string description;
		public string price;
		public string currencyCode;
	}
}
