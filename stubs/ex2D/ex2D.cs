// Stand-in for the ex2D sprite plug-in: exSprite, exSpriteFont and exAtlas hold the values that
// the game writes; nothing is drawn.
using UnityEngine;

public class exSprite : MonoBehaviour
{
	public Color color;
}

public class exSpriteFont : MonoBehaviour
{
	public string text;
	public Color topColor;
	public Color botColor;
	public bool useOutline;
	public Color outlineColor;
}

public class exAtlas : ScriptableObject {}
