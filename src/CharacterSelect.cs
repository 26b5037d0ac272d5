/*
 * Toggles a panel on each tap of an indicator and slides it along x at one unit per second, toward
 * limitmove when shown or toward limitmovemin when hidden, clamping at each limit.
 */
using UnityEngine;

public class CharacterSelect : MonoBehaviour {
	public GUITexture indicador;
	public Texture indicadornormal;
	public Texture indicadorback;
	public GameObject characArarea;
	public bool show;
	public float limitmove;
	public float limitmovemin;
	
	public virtual void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void Start () {
	}

	/// <summary>
	/// The else matters: once the first test sets show, a plain second if would see it as true and
	/// undo the same tap in the same frame.
	/// </summary>
	public virtual void Update () {
		if (Input.GetMouseButtonDown(0) && indicador.HitTest(Input.mousePosition) && !show)
			show = true;
		else if (Input.GetMouseButtonDown(0) && indicador.HitTest(Input.mousePosition) && show == true)
			show = false;
		if (show)
		{
			Vector3 pos = characArarea.transform.position;
			pos.x -= Time.deltaTime;
			characArarea.transform.position = pos;
			// The back texture is set only once the panel reaches limitmove, while the hidden
			// branch sets the normal texture at once.
			if (characArarea.transform.position.x < limitmove)
			{
				pos = characArarea.transform.position;
				pos.x = limitmove;
				characArarea.transform.position = pos;
				indicador.texture = indicadorback;
			}
		}
		if (!show)
		{
			indicador.texture = indicadornormal;
			Vector3 pos = characArarea.transform.position;
			pos.x += Time.deltaTime;
			characArarea.transform.position = pos;
			if (characArarea.transform.position.x > limitmovemin)
			{
				pos = characArarea.transform.position;
				pos.x = limitmovemin;
				characArarea.transform.position = pos;
			}
		}
	}

	public virtual void Main () {
	}

}
