/*
 * Draws debug buttons that change the life of the linked vida1 component.
 */
using System;

[System.Serializable]
public class vidat : UnityEngine.MonoBehaviour
{
	public vida1 vidac;

	public vidat()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// Buttons sit at two thirds of the width. Screen.width / 10 is integer division, so on a
		// 1920x1080 screen they start at y = 270 + 192 and y = 270 + 384.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.5f, UnityEngine.Screen.height / 4f + UnityEngine.Screen.width / 10, 100, 25), "Add Mais coracao")) this.vidac.addcoracao(1);
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.5f, UnityEngine.Screen.height / 4f + (UnityEngine.Screen.width / 10 * 2), 100, 25), "menos vida")) this.vidac.addcoracao(-3);
	}

	public virtual void Main()
	{
	}
}
