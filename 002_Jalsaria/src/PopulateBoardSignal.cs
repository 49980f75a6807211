/*
 * Strange signal carrying the BoxContent array used to populate the board.
 */
using UnityEngine;
public class PopulateBoardSignal : strange.extensions.signal.impl.Signal<BoxContent[]> 
{}
