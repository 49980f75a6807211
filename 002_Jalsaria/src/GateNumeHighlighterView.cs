/*
 * Highlights the gate by setting the alpha of every tk2dSprite at or under this object to 1 and
 * tinting the gate sprite; DeHighlight sets alpha 0 and restores the colour saved in Init.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.command.impl;
using strange.extensions.context.api;


public class GateNumeHighlighterView : View
{
	public Color gateHighlightColor;
	public tk2dSprite gateSprite;

	private Color gateDefaulColor;
	tk2dSprite[] highlightSprites;

	public void Init()
	{
		highlightSprites = GetComponentsInChildren<tk2dSprite>();
		gateDefaulColor=gateSprite.color;
	}
	
	public void Highlight()
	{
		SetSpritesAlpha(1.0f);
		// Assigned after the alpha loop, so if gateSprite is among those sprites, this full
		// colour, alpha included, takes effect.
		gateSprite.color = gateHighlightColor;
	}

	public void DeHighlight()
	{
		SetSpritesAlpha(0f);
		gateSprite.color = gateDefaulColor;
	}

	private void SetSpritesAlpha(float alpha)
	{
		for (int i = 0; i < highlightSprites.Length; i++)
		{
			var spr = highlightSprites[i];
			Color c = spr.color;
			spr.color = new Color(c.r, c.g, c.b, alpha);
		}
	}
}
