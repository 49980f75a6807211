/*
 * Maps each of the six diamond product ids to its own injected single-use STIT, with one injected
 * property per id. PurchaseIAPPCommand calls GetSTIT only after the store reports a successful
 * purchase, and dispatches the returned object on the purchase STIT signal.
 */
using System;

/// <summary>
/// Sigle Use Diamond STIT Biejective 
/// </summary>
public class IAPPSTITBijector : IIAPPSTITBijector
{

    public IAPPSTITBijector()
	{
		
	}

    [Inject]
    public ID1_PilaOfDiamonodsSTIT d1PilaOfDiamonodsStit { get; set; }


    [Inject]
    public ID2_SatelliteOfDiamondsSTIT d2SatelliteOfDiamondsStit { get; set; }  


    [Inject]
    public ID3_UfoOfDiamondsSTIT d3UfoOfDiamondsStit { get; set; }


    [Inject]
    public ID4_CometOfDiamondsSTIT d4CometOfDiamondsStit { get; set; }


    [Inject]
    public ID5_PlanetOfDiamondsSTIT d5PlanetOfDiamondsStit { get; set; }


    [Inject]
    public ID6_GalaxyOfDiamondsSTIT d6GalaxyOfDiamondsStit { get; set; }

    /// <summary>
    /// A pure lookup that changes no state. Any id outside the six cases throws, so a new IAPPinID
    /// value needs its own case and injected property here before it can be bought.
    /// </summary>
    public ISingleUseSTIT GetSTIT(IAPPinID iappInID)
    {
        
        switch(iappInID)
        {
            case IAPPinID.D1_PILE_OF_DIAMONDS: return d1PilaOfDiamonodsStit;
            case IAPPinID.D2_SATELLITE_OF_DIAMONDS: return d2SatelliteOfDiamondsStit;
            case IAPPinID.D3_UFO_OF_DIAMONDS: return d3UfoOfDiamondsStit;
            case IAPPinID.D4_COMET_OF_DIAMONDS: return d4CometOfDiamondsStit;
            case IAPPinID.D5_PLANET_OF_DIAMONDS: return d5PlanetOfDiamondsStit;
            case IAPPinID.D6_GALAXY_OF_DIAMONDS: return d6GalaxyOfDiamondsStit;
            default: throw new Exception("Bijector error. Invalid diamond type");
        }

    }
    
}
