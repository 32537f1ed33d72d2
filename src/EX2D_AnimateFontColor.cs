/*
 * Every frame pushes color to the label's top and bottom colors, and outLineColor to its outline
 * when the label uses one, so animating these fields recolors the text.
 */
using UnityEngine;

public class EX2D_AnimateFontColor : MonoBehaviour {

	public exSpriteFont targetLabel;
	public Color color;
	public Color outLineColor;

	// Use this for initialization
	void Start () {
		if(targetLabel == null)
		{
			targetLabel = gameObject.GetComponent<exSpriteFont>();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(targetLabel == null)
		{
			return;
		}

		targetLabel.topColor = color;
		targetLabel.botColor = color;

		if(targetLabel.useOutline)
		{
			targetLabel.outlineColor = outLineColor;
		}
	}
}
