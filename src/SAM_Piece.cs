using UnityEngine;

/// <summary>
/// Script of the piece prefab: shows the hidden side until the piece is turned, then its data's face.
/// </summary>
public class SAM_Piece : MonoBehaviour
{
	public ElementData data;
	//material of the hidden side, set on the prefab
	public Material hiddenMaterial;
	
	public void Init()
	{
		GetComponent<Renderer>().material = hiddenMaterial;
	}
	
	public void Select()
	{
		GetComponent<Renderer>().material = data.material;
	}
	
	public Bounds GetBounds()
	{
		return GetComponent<Renderer>().bounds;
	}
}
