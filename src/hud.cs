/*
 * Shows level, score and high score, scales a power bar from Cannon.power, and runs the pause and
 * level-clear menus. Start resets the per-scene state. LoadNewLevel banks the cube score, saves a
 * beaten high score under the PlayerPrefs key "High Score", adds 60 seconds and raises
 * Shooter.level before reloading the scene.
 */
using UnityEngine;

public class hud : MonoBehaviour {
	
	 private float hscale;
	
	public GUISkin customSkin;
	
	public static int highscore;
	
	
	public AudioClip menuselect;
	

	
	
	public Color colorStart = Color.green;
    public Color colorEnd = Color.red;
    public float duration = 1.0f;
	
	public static bool toggleAd = true;

	// Use this for initialization
	void Start () {
		
		spaceScore.levelClear = false;
		transform.localScale = new Vector3 (0,transform.localScale.y,transform.localScale.z);
        spaceScore.cubeScore = 0;
		Time.timeScale = 1;
		Shooter.isPaused = false;
		
		highscore = PlayerPrefs.GetInt("High Score");
		
		 AdmobVNTIS_Interstitial.created = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		 
		 // Power 500 gives width 0 and power 1500 gives width 1, growing linearly between them.
		 hscale = (Cannon.power - 500) /1000 ;
         transform.localScale = new Vector3 (hscale,transform.localScale.y,transform.localScale.z);
		 
		 	// PingPong over duration, then halved, keeps t between 0 and 0.5, so the colour only
		 	// moves halfway from colorStart toward colorEnd.
		 	float t = Mathf.PingPong(Time.time, duration) / 2;
        renderer.material.color = Color.Lerp (colorStart, colorEnd, t);
		
	}
	
	void OnGUI()
	{
	    GUI.skin = customSkin;
		
		GUI.Label(new Rect(10,5,300,60),"Level: " + Shooter.level );
		GUI.Label(new Rect(10,50,400,60), "Score: " + spaceScore.totalscore);
		GUI.Label(new Rect(10,100,400,60), "Highscore: " + highscore);
		
	
	if(Shooter.isPaused) { 
	GUI.Box(new Rect((Screen.width/2)-150,(Screen.height/2)-200,300,400),string.Empty);
	
	    // Quitting restores level 1, a 50-second clock and zero total score. It also sets
	    // timeScale back to 1, which an Escape pause sets to 0.
	    if( GUI.Button(new Rect((Screen.width/2)-100,(Screen.height/2)-120,200,100),"QUIT")) {
			
			
			
            Shooter.level = 1;
			Time.timeScale = 1;
			  timer.timeLeft = 50;
            spaceScore.totalscore = 0;
			
			AdmobVNTIS_Interstitial.created = false;
			
			LoadMenu();
        }
		
		  if(GUI.Button(new Rect((Screen.width/2)-100,(Screen.height/2)+30,200,100),"RESTART")) {
            Shooter.level = 1;
             timer.timeLeft = 50;
            spaceScore.totalscore = 0;
            Application.LoadLevel(Application.loadedLevelName);
			
            
        }
		
		
	  
	   

}
	
		if(spaceScore.levelClear){
		
		  // Time stays frozen while the clear menu is up; LoadNewLevel sets it back to 1.
		  Time.timeScale = 0;
        
        if(GUI.Button(new Rect((Screen.width/2)-150,(Screen.height/2) - 100,300,200),"NEXT LEVEL")) {
		
		 LoadNewLevel();
		
        }
   


		
		}
	}
	
	
	void LoadNewLevel () {
	
	 // Cube score reaches totalscore only here, so a level left by quit or restart adds nothing.
	 spaceScore.totalscore = spaceScore.totalscore + spaceScore.cubeScore;
	 
	 if(spaceScore.totalscore > highscore){
			highscore = spaceScore.totalscore;
			PlayerPrefs.SetInt("High Score", highscore);
		}
	
	timer.timeLeft = timer.timeLeft + 60;
	
	Shooter.level = Shooter.level + 1;
    Time.timeScale = 1;
	Application.LoadLevel(Application.loadedLevelName);
	

     if(Shooter.level > 5 )
            {
                
                
                int towers = Random.Range(0,1);
                int boxes = Random.Range(0,2);
                
                Shooter.towerCounter = Shooter.towerCounter + towers;
                Shooter.boxcount = Shooter.boxcount + boxes;               
            }
     spaceScore.cubeScore = 0;	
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
