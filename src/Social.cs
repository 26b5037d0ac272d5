/*
 * Keeps the screen from sleeping, opens one web link for each of four GUI icons when a touch
 * starts on it, and freezes game time while the application is paused.
 */
using UnityEngine;

[System.Serializable]
public class Social : MonoBehaviour 
{
	public  bool paused;
	
	public GUITexture youtubeicon;
	public GUITexture facebookicon;
	public GUITexture twittericon;
	public GUITexture aladoicon;
	
	
	public virtual  void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	public  virtual void Start() 
	{
		   
	}
	
	public virtual  void Update() 
	{
		//Informaes mais de btoes para ir para as redes sociais...
		foreach (Touch toque in Input.touches)
		{
			// Only the Began phase counts, so a finger held on an icon opens its link once, not
			// every frame; the checks are independent, so overlapping icons would both fire.
			if ((toque.phase == TouchPhase.Began) && youtubeicon.HitTest(toque.position))
			{
				  Application.OpenURL("https://www.youtube.com/user/SyvedorGamesVideos/videos");
				
			}
			if ((toque.phase == TouchPhase.Began) && facebookicon.HitTest(toque.position))
			{
				  Application.OpenURL("http://www.facebook.com/pages/Syvedor-Games/359285457509502");
				
			}
			if ((toque.phase == TouchPhase.Began) && twittericon.HitTest(toque.position))
			{
				  Application.OpenURL("https://twitter.com/SyvedorGames");
				
			}
			if ((toque.phase == TouchPhase.Began) && aladoicon.HitTest(toque.position))
			{
				  Application.OpenURL("https://play.google.com/store/apps/developer?id=Syvedor");
				
			}
		}
		
		
		
	}
	//Pausar o jogo em todas as plataformas
	public virtual void OnApplicationPause(bool pauseStatus) 
	{
        paused = pauseStatus;
		
		// Resuming always sets timeScale back to 1, not to any value it had before the pause.
		if( paused )  Time.timeScale = 0;
		
		else  Time.timeScale = 1;
 	}

}
