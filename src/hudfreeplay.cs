/*
 * Free-play counterpart of hud, with the same power bar, pause menu and high-score load. It shows
 * no score labels, and NEXT LEVEL adds 40 seconds without freezing time or saving a high score.
 */
using UnityEngine;

public class hudfreeplay : MonoBehaviour {
	
	 private float hscale;
	
	public GUISkin customSkin;
	
	public static int highscore;
	
	public Color colorStart = Color.green;
    public Color colorEnd = Color.red;
    public float duration = 1.0f;

	// Use this for initialization
	void Start () {
		
		spaceScore.levelClear = false;
		transform.localScale = new Vector3 (0,transform.localScale.y,transform.localScale.z);
        spaceScore.cubeScore = 0;
		Time.timeScale = 1;
		Shooter.isPaused = false;
		
		// The high score is only read here; nothing in this class writes it back.
		highscore = PlayerPrefs.GetInt("High Score");
		
	}
	
	// Update is called once per frame
	void Update () {
		 
		 hscale = (Cannon.power - 500) /1000 ;
         transform.localScale = new Vector3 (hscale,transform.localScale.y,transform.localScale.z);
		 
		 	float t = Mathf.PingPong(Time.time, duration) / 2;
        renderer.material.color = Color.Lerp (colorStart, colorEnd, t);
		
	}
	
	void OnGUI()
	{
	    GUI.skin = customSkin;
		
	
	if(Shooter.isPaused) { 
	GUI.Box(new Rect((Screen.width/2)-150,(Screen.height/2)-200,300,400),string.Empty);
	
	    if( GUI.Button(new Rect((Screen.width/2)-100,(Screen.height/2)-120,200,100),"QUIT")) {
			
			
			
            Shooter.level = 1;
			Time.timeScale = 1;
			  timer.timeLeft = 50;
            spaceScore.totalscore = 0;
			AdmobVNTIS_Interstitial.created = false;
			LoadMenu();
        }
		
		  // Restart resets the level and total score but keeps the current timer value.
		  if(GUI.Button(new Rect((Screen.width/2)-100,(Screen.height/2)+30,200,100),"RESTART")) {
            Shooter.level = 1;
             spaceScore.totalscore = 0;
            Application.LoadLevel(Application.loadedLevelName);
        }
		
	  
	   

}
	
	
	
		// Time keeps running while the clear button is shown, since timeScale is not changed here.
		if(spaceScore.levelClear){
		
		 
        
        if(GUI.Button(new Rect((Screen.width/2)-200,(Screen.height/2) - 100,400,200),"NEXT LEVEL")) {
		
		 // The cube score is banked before cubeScore is zeroed and the scene reloads at the higher
		 // level.
		 spaceScore.totalscore = spaceScore.totalscore + spaceScore.cubeScore;
	
	 timer.timeLeft = timer.timeLeft + 40;
	
	Shooter.level = Shooter.level + 1;
   
    spaceScore.cubeScore = 0;	
	Application.LoadLevel(Application.loadedLevelName);
		
        }
   


		
		}
	}
	
	
	

    void LoadMenu ()
    {      
     Application.LoadLevel("main menu"); 
        
    }

    void LoadAd()
    {
     Application.LoadLevel("menuad");   
    }
}
