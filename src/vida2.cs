/*
 * Shows up to three hearts by switching their GameObjects on and off according to the VIDA value
 * stored in PlayerPrefs. Start instantiates the three heart prefabs, and Unity names the copies
 * with a (Clone) suffix. Update finds them by those names once, then each frame activates as many
 * hearts as vida counts.
 */
using System;

[System.Serializable]
public class vida2 : UnityEngine.MonoBehaviour
{
	public int Quantcoracao;

	public int vida;

	public UnityEngine.Texture textura;

	public UnityEngine.Texture textura1;

	public UnityEngine.GameObject coracaoprefab;

	public UnityEngine.GameObject coracaoprefab1;

	public UnityEngine.GameObject coracaoprefab2;

	public UnityEngine.GameObject coracaoprefab4;

	public UnityEngine.GameObject GUIcoracao0;

	public UnityEngine.GameObject GUIcoracao1;

	public UnityEngine.GameObject GUIcoracao2;

	private UnityEngine.GameObject GUIcoracao3;

	private UnityEngine.GameObject GUIcoracao4;

	public bool sangueN1;

	public bool sangueN2;

	public bool sangueN3;

	public int nextNameNumber;

	public vida2()
	{
	}

	public virtual void Start()
	{
		this.maiscoracao(this.Quantcoracao);
		this.criarcoracoes();
	}

	public virtual void Update()
	{
		// PlayerPrefs is the source of the value here, so any vida set on the component is
		// overwritten every frame.
		this.vida = UnityEngine.PlayerPrefs.GetInt("VIDA");
		// The lookup runs only while nothing is cached, because GameObject.Find cannot see objects
		// once they have been deactivated below.
		if (this.GUIcoracao0 == null)
		{
			this.GUIcoracao0 = UnityEngine.GameObject.Find("c1(Clone)").gameObject;
			this.GUIcoracao1 = UnityEngine.GameObject.Find("c2(Clone)").gameObject;
			this.GUIcoracao2 = UnityEngine.GameObject.Find("c3(Clone)").gameObject;
		}
		 if (this.Quantcoracao >= 4) this.GUIcoracao3 = UnityEngine.GameObject.Find("c3(Clone)").gameObject;
		if (this.Quantcoracao >= 5) this.GUIcoracao4 = UnityEngine.GameObject.Find("c4(Clone)").gameObject;
		if (this.vida <= 0)
		{
			this.GUIcoracao0.active = false;
			this.GUIcoracao1.active = false;
			this.GUIcoracao2.active = false;
		}
		// With a vida of 4 or more no branch matches, and the hearts keep their last state.
		if (this.vida == 1)
		{
			this.GUIcoracao0.active = true;
			this.GUIcoracao1.active = false;
			this.GUIcoracao2.active = false;
		}
		if (this.vida == 2)
		{
			this.GUIcoracao0.active = true;
			this.GUIcoracao1.active = true;
			this.GUIcoracao2.active = false;
		}
		if (this.vida == 3)
		{
			this.GUIcoracao0.active = true;
			this.GUIcoracao1.active = true;
			this.GUIcoracao2.active = true;
		}
	}

	public virtual void maiscoracao(int n)
	{
	}

	public virtual void criarcoracoes()
	{
		// All three copies start at the same position and rotation, so their names are what tell
		// them apart.
		UnityEngine.Object.Instantiate(this.coracaoprefab, new UnityEngine.Vector3(0.050f, 0.900f, 0), this.transform.rotation);
		UnityEngine.Object.Instantiate(this.coracaoprefab1, new UnityEngine.Vector3(0.050f, 0.900f, 0), this.transform.rotation);
		UnityEngine.Object.Instantiate(this.coracaoprefab2, new UnityEngine.Vector3(0.050f, 0.900f, 0), this.transform.rotation);
	}

	public virtual void Main()
	{
	}
}
