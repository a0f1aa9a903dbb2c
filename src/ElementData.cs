using UnityEngine;

/// <summary>
/// The face of one piece type; SwipeAndMatch.elementData holds one for each CHESS_TYPE, in order.
/// </summary>
[System.Serializable]
public class ElementData
{
	public Material material;
}
