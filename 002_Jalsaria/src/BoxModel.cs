/*
 * Tracks whether one board box is occupied; boxes start empty unless constructed with false.
 */
using UnityEngine;

public class BoxModel:IGameElement
{
	private bool isEmpty;
	
	public BoxModel()
	{
		isEmpty = true;
	}

	public BoxModel(bool isEmpty)
	{
		this.isEmpty = isEmpty;
	}
	
	public bool IsEmpty
	{
		get{ return isEmpty;}
		private set{}
	}
	public void fill()
	{
		isEmpty = false;
	}
	public void unFill()
	{
		isEmpty = true;
	}
}
