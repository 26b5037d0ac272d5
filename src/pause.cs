/*
 * Runs a tap-driven pause menu. Tapping the pause button freezes time and shows the paused text
 * plus the Menu and Return buttons. Tapping it again, or tapping Return, hides them and restores
 * time. Menu saves PlayerPrefs and loads the SelectCharacter scene.
 */
using UnityEngine;

[System.Serializable]
public class pause : MonoBehaviour
{
	public bool paused;
	public GUITexture BotaoPause;
	public GameObject Pausedtext;
	public GameObject Player;
	public GUITexture Menub;
	public GUITexture Returnb;
	
	public virtual void  Awake (){
	// Keeps the device screen awake during play.
	Screen.sleepTimeout = SleepTimeout.NeverSleep;
	Pausedtext.active = false;
	Menub.active = false;
	Returnb.active = false;
	}
    public virtual void Start(){
    }

	
	public virtual void  Update (){
	// The else-if stops one tap from pausing and unpausing in the same frame. Update still runs
	// while timeScale is 0, so these checks keep working while paused.
	if(Input.GetMouseButtonDown(0) && BotaoPause.HitTest(Input.mousePosition) && paused == false)       
    {
     paused = true;
     Pausedtext.active = true;
     Menub.active = true;
     Returnb.active = true;
    StopAudio ();
    }
	
	//Continuar
	else if(Input.GetMouseButtonDown(0) && BotaoPause.HitTest(Input.mousePosition) && paused == true)  
    {
     paused = false;
     Pausedtext.active = false;
     Menub.active = false;
     Returnb.active = false;
     Time.timeScale = 1;
    }
	//Fim Continuar
	
	// Menu
	if(Input.GetMouseButtonDown(0) && Menub.HitTest(Input.mousePosition) && Menub.active == true)  
    {
    	PlayerPrefs.Save();
    Application.LoadLevel ("SelectCharacter");
    Time.timeScale = 1;
    }
    //Fim Menu
    
    //Returnb
    if(Input.GetMouseButtonDown(0) && Returnb.HitTest(Input.mousePosition) && paused == true && Returnb.active == true)  
    {
    paused = false;
    Pausedtext.active = false;
     Menub.active = false;
     Returnb.active = false;
     Time.timeScale = 1;
    }
	
	//FimReturnb
	
	}
	
	/// <summary>
	/// Pausing is done only by setting timeScale to 0.
	/// </summary>
	public virtual void  StopAudio (){
	Time.timeScale = 0;
	}
	
	public virtual void Main (){}
}
