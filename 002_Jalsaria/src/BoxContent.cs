/*
 * Describes what one box holds when the board is first populated. The box can hold a plain nume, a
 * frozen nume, or be a frozen empty box. The three private constructors are reached only through
 * the static factories, which set ContainsNume and IsFreezed consistently. PopulateBoardCommand
 * reads those two flags to decide whether to spawn a nume, freeze the box, or both. OnlyNume
 * leaves MovesToBeFreezed at its default of 0. FreezedBox leaves NumeInTheBox null.
 */
using UnityEngine;

public class BoxContent 
{
	private BoxContent(IDBoxes boxId,NumeModel numeModel)
	{
		BoxId = boxId;
		NumeInTheBox = numeModel;
		ContainsNume = true;
		IsFreezed = false;
	}
	private BoxContent(IDBoxes boxId,NumeModel numeModel,int movesToBeFreezed)
	{
		BoxId = boxId;
		NumeInTheBox = numeModel;
		MovesToBeFreezed = movesToBeFreezed;
		ContainsNume = true;
		IsFreezed = true;
	}
	private BoxContent(IDBoxes boxId,int movesToBeFreezed)
	{
		BoxId = boxId;
		MovesToBeFreezed = movesToBeFreezed;
		ContainsNume = false;
		IsFreezed = true;
	}

	public IDBoxes BoxId { get; private set; }
	public NumeModel NumeInTheBox { get; private set; }
	public int MovesToBeFreezed { get; private set; }
	public bool ContainsNume { get; private set; }
	public bool IsFreezed { get; private set; }

	public static BoxContent OnlyNume(IDBoxes boxId,NumeModel numeModel)
	{
		return new BoxContent(boxId,numeModel);
	}
	public static BoxContent FreezedNume(IDBoxes boxId
	                                    ,NumeModel numeModel
	                                    ,int movesToBeFreezed)
	{
		return new BoxContent(boxId,numeModel,movesToBeFreezed);
	}
	public static BoxContent FreezedBox(IDBoxes boxId
	                                     ,int movesToBeFreezed)
	{
		return new BoxContent(boxId,movesToBeFreezed);
	}


}
