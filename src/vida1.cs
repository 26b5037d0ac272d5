/*
 * Shows the player's life as a row of heart icons. Start creates Quantcoracao heart GUITextures
 * named coracaoClone0, coracaoClone1 and so on. Update looks them up by those names every frame,
 * places them in viewport coordinates, paints them all full with textura1 and then repaints those
 * from index vida upward with textura. addcoracao changes vida, so the next Update redraws the
 * row.
 */
using System;

[System.Serializable]
public class vida1 : UnityEngine.MonoBehaviour
{
	public int Quantcoracao;

	public int vida;

	public UnityEngine.Texture textura;

	public UnityEngine.Texture textura1;

	public UnityEngine.GUITexture coracaoprefab;

	public UnityEngine.GUITexture GUIcoracao0;

	public UnityEngine.GUITexture GUIcoracao1;

	public UnityEngine.GUITexture GUIcoracao2;

	private UnityEngine.GUITexture GUIcoracao3;

	private UnityEngine.GUITexture GUIcoracao4;

	public bool sangueN1;

	public bool sangueN2;

	public bool sangueN3;

	/// <summary>
	/// Suffix for the next heart's name; it keeps counting, so repeated maiscoracao calls on this
	/// component never reuse a name.
	/// </summary>
	public int nextNameNumber;

	public vida1()
	{
	}

	public virtual void Start()
	{
		this.maiscoracao(this.Quantcoracao);
	}

	public virtual void Update()
	{
		// Update expects at least three hearts to exist, and it looks up the fourth and fifth only
		// when Quantcoracao allows them.
		this.GUIcoracao0 = UnityEngine.GameObject.Find("coracaoClone0").guiTexture;
		this.GUIcoracao1 = UnityEngine.GameObject.Find("coracaoClone1").guiTexture;
		this.GUIcoracao2 = UnityEngine.GameObject.Find("coracaoClone2").guiTexture;
		 if (this.Quantcoracao >= 4) this.GUIcoracao3 = UnityEngine.GameObject.Find("coracaoClone3").guiTexture;
		if (this.Quantcoracao >= 5) this.GUIcoracao4 = UnityEngine.GameObject.Find("coracaoClone4").guiTexture;
		// GUITexture positions are viewport fractions, so 0.015 is 1.5 percent from the left edge;
		// the first three hearts sit 0.025 apart.
		this.GUIcoracao0.transform.position = new UnityEngine.Vector3(0.015f, 0.8f, 0.1f);
		this.GUIcoracao1.transform.position = new UnityEngine.Vector3(0.040f, 0.8f, 0.1f);
		this.GUIcoracao2.transform.position = new UnityEngine.Vector3(0.065f, 0.8f, 0.1f);
		this.GUIcoracao0.guiTexture.texture = this.textura1;
		this.GUIcoracao1.guiTexture.texture = this.textura1;
		this.GUIcoracao2.guiTexture.texture = this.textura1;
		if (this.Quantcoracao >= 4)
		{
			this.GUIcoracao3.transform.position = new UnityEngine.Vector3(0.225f, 0.9f, 0);
			this.GUIcoracao3.guiTexture.texture = this.textura1;
		}
		if (this.Quantcoracao >= 5)
		{
			this.GUIcoracao4.transform.position = new UnityEngine.Vector3(0.250f, 0.9f, 0);
			this.GUIcoracao4.guiTexture.texture = this.textura1;
		}
		// Each branch below empties every heart at index vida or higher: with Quantcoracao = 5 and
		// vida = 2, hearts 0 and 1 stay full and hearts 2 to 4 turn empty. A vida of 5 or more
		// matches no branch, so every heart stays full.
		if (this.vida <= 0)
		{
			this.GUIcoracao0.guiTexture.texture = this.textura;
			this.GUIcoracao1.guiTexture.texture = this.textura;
			this.GUIcoracao2.guiTexture.texture = this.textura;
			if (this.Quantcoracao >= 4) this.GUIcoracao3.guiTexture.texture = this.textura;
			if (this.Quantcoracao >= 5) this.GUIcoracao4.guiTexture.texture = this.textura;
		}
		if (this.vida == 1)
		{
			this.GUIcoracao1.guiTexture.texture = this.textura;
			this.GUIcoracao2.guiTexture.texture = this.textura;
			if (this.Quantcoracao >= 4) this.GUIcoracao3.guiTexture.texture = this.textura;
			if (this.Quantcoracao >= 5) this.GUIcoracao4.guiTexture.texture = this.textura;
		}
		if (this.vida == 2)
		{
			this.GUIcoracao2.guiTexture.texture = this.textura;
			if (this.Quantcoracao >= 4) this.GUIcoracao3.guiTexture.texture = this.textura;
			if (this.Quantcoracao >= 5) this.GUIcoracao4.guiTexture.texture = this.textura;
		}
		if (this.vida == 3)
		{
			if (this.Quantcoracao >= 4) this.GUIcoracao3.guiTexture.texture = this.textura;
			if (this.Quantcoracao >= 5) this.GUIcoracao4.guiTexture.texture = this.textura;
		}
		if (this.vida == 4)
		{
			if (this.Quantcoracao >= 5) this.GUIcoracao4.guiTexture.texture = this.textura;
		}
	}

	public virtual void maiscoracao(int n)
	{
		for (var a = 0; a < n; a++)
		{
			// The spawn position is only temporary, because Update moves the first five hearts to
			// fixed slots every frame.
			var o = ((UnityEngine.GUITexture) UnityEngine.Object.Instantiate(this.coracaoprefab, new UnityEngine.Vector3(0.050f, 0.900f, 0), this.transform.rotation));
			o.name = "coracaoClone" + this.nextNameNumber;
			this.nextNameNumber++;
		}
	}

	public virtual void addcoracao(int n)
	{
		// A negative n removes life; vida is not clamped, and any value at or below zero shows
		// every heart empty.
		this.vida += n;
	}

	public virtual void Main()
	{
	}
}
