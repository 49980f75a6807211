using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.context.impl;
using System.Collections.Generic;

/// <summary>
/// Picks random colours from the current playing set, which can shrink with togliUnColore and be
/// restored from the initial set.
/// </summary>
public class ColorGenerator : IColorGenerator {

	// colori playing di default...
	private GameColors[] initialPlayingColors;
	private List<GameColors> currentPlayingColors;

    public ColorGenerator()
		: base()
	{
		initialPlayingColors = new GameColors[]{GameColors.RED,GameColors.GREEN,GameColors.YELLOW};
		currentPlayingColors = new List<GameColors > (3);
		// Fills the list from the default colours in shuffled order; getNextColor picks at random
		// anyway.
		shuffleArray();
    }

	public void SetInitialColors(GameColors[] colors)
	{
		initialPlayingColors = colors;
		// Copies the array so later removals leave the initial colours intact for
		// ripristinaColoriIniziali.
		currentPlayingColors = new List<GameColors>(colors);
	}

	/*
	 * Copia l'array di colori e lo shuffla salvandone l'array shufflato nell'array di colori Shufflati...
	 * usato solamente la prima volta in quanto il sistema Ã¨ routato per usare 3 colori...
	 */
	private void shuffleArray(){
		
		// This is the same array, not a copy, so the shuffle also reorders initialPlayingColors.
		GameColors[] copyOfColors = initialPlayingColors;
		shuffleArray(copyOfColors);
		
		for (int i = 0; i < copyOfColors.Length; i++) {
			currentPlayingColors.Add (copyOfColors [i]);
		}
	}

	/*
	 * Returna il prossimo colore...
	 */
	public GameColors getNextColor(){
		// The int overload of Random.Range excludes its maximum, so every index is valid; an empty
		// list makes the indexing throw.
		int randomIndex = Random.Range (0, currentPlayingColors.Count);
		return currentPlayingColors [randomIndex];
	}

	/*
	 * Toglie un colore dall'array dei colori giocanti...
	 * es: quando usi il paintbrush togli l'array dei colori gli presenti nella matrice in quel momento...
	 */
	public void togliUnColore(GameColors coloreDaTogliere){
		List<GameColors> alteredPlayingColors = new List<GameColors> ();
		// If the colour is not present indexToOmit stays -1 and nothing is removed.
		int indexToOmit = -1;
		for (int i = 0; i < currentPlayingColors.Count; i++) {
			if(currentPlayingColors[i] == coloreDaTogliere)
				indexToOmit = i;
		}
		for (int i = 0; i < currentPlayingColors.Count; i++) {
			if(indexToOmit != i)
				alteredPlayingColors.Add(currentPlayingColors[i]);
		}

		currentPlayingColors = alteredPlayingColors;
		currentPlayingColors.Remove (coloreDaTogliere);
	}

	/*
	 * Metodo che ripristina i colori solo se ne ha tolto in precedenza...
	 */
	public void ripristinaColoriIniziali(){
		currentPlayingColors = new List<GameColors> (initialPlayingColors);
	}

	

	public int getNumberOfColors ()
	{
		return currentPlayingColors.Count;
	}

	private void shuffleArray(GameColors[] colors)
	{
		for (var i = colors.Length - 1; i > 0; i--)
		{
			// Fisher-Yates shuffle: r can be from 0 to i inclusive, so each element may stay in
			// place.
			var r = Random.Range(0, i + 1);
			var tmp = colors[i];
			colors[i] = colors[r];
			colors[r] = tmp;
		}
	}

	public GameColors[] GetCurrentPlayingColors ()
	{
		return currentPlayingColors.ToArray();
	}
}
