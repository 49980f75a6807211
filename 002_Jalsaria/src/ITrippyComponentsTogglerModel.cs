/*
 * Model of three independently settable on/off flags for trippy components.
 */
using UnityEngine;

public interface ITrippyComponentsTogglerModel 
{
	bool Dalravo { get; set; }
	bool Facebook { get; set; }
	bool AdsVideo { get; set; }
}
