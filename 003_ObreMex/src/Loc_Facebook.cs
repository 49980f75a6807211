/*
 * Builds the localization keys for the Facebook life request and send dialogs by joining one
 * shared folder path to each key name at compile time.
 */
using UnityEngine;

public class Loc_Facebook
{
	private const string FacebookPath = "Panels/CommonPanels/FBKeys/";
	public const string AskLivesTitle = FacebookPath + "FBUI_AskLivesTitle";
	public const string AskLivesDescription = FacebookPath + "FBUI_AskLivesDescription";
	public const string SendLivesTitle = FacebookPath + "FBUI_SendLivesTitle";
	public const string SendLivesDescription = FacebookPath + "FBUI_SendLivesDescription";
	public const string TizioSendsLife = FacebookPath + "TizioSendsLife";
	public const string TizioAsksLife = FacebookPath + "TizioAsksLife";
}
