/*
 * Holds a nume's colour and number, both readable and writable. The default constructor marks an
 * unset nume with NO_COLOR and -1. The copy constructor duplicates both fields.
 */
using UnityEngine;

public class NumeModel:IGameElement
{
	private GameColors color;
	private int number;

	public NumeModel()
	{
		this.color = GameColors.NO_COLOR;
		this.number = -1;
	}
	
	public NumeModel(GameColors color
	                 ,int number)
	{
		this.color = color;
		this.number = number;
	}

	public NumeModel(NumeModel other)
	{
		this.color = other.color;
		this.number = other.number;
	}

	public GameColors Color 
	{
		get { return color; }
		set { color = value; }	
	}
	public int Number
	{
		get { return number; }
		set { number = value; }
	}

}
