/*
 * Shows the part-03 upgrade price through the QuantityIntTextUpdater on the same object. init must
 * run before setPrice, because setPrice uses the updater that init fetches.
 */
using strange.extensions.mediation.impl;

    public class Parti03LatoUpgradePriceView : View
    {
		#region INJECTS
		[Inject]
		public IParti03LatoUpgradeSTIT parti03LatoUpgradeSTIT{ get; set; }
		#endregion

		private QuantityIntTextUpdater quantityIntTextUpdater;

		public void init ()
		{
			quantityIntTextUpdater = GetComponent<QuantityIntTextUpdater> ();
			quantityIntTextUpdater.initializator();
			setPrice();
		}

		public void setPrice()
		{
			// GetPrice is read only below max level; at max level the text shows 0.
			if(!parti03LatoUpgradeSTIT.isPowerAtMaxLevel()){
				quantityIntTextUpdater.updateVisualTextQuantity (parti03LatoUpgradeSTIT.GetPrice());
			}else{
				quantityIntTextUpdater.updateVisualTextQuantity (0);
			} 
		}
    }
