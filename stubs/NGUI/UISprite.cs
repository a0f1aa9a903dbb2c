// Stand-in for NGUI's UISprite: the sprite's name and colour, drawn by nobody. Only the members
// that the game's scripts call. Not NGUI's code.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public Color color = new Color(1f, 1f, 1f, 1f);
}
