/*
 * Shows the part-02 upgrade price through the QuantityIntTextUpdater on the same object. init must
 * run before setPrice, because setPrice uses the updater that init fetches.
 */
using strange.extensions.mediation.impl;

    public class Parti02LatoUpgradePriceView : View
    {
		#region INJECTS
		[Inject]
		public IParti02LatoUpgradeSTIT parti02LatoUpgradeSTIT{ get; set; }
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
			if(!parti02LatoUpgradeSTIT.isPowerAtMaxLevel()){
				quantityIntTextUpdater.updateVisualTextQuantity (parti02LatoUpgradeSTIT.GetPrice ());
			}else{
				quantityIntTextUpdater.updateVisualTextQuantity (0);
			}
		}
    }
