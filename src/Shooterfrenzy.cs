/*
 * Runs the same per-frame loop as Shooter: camera turn from CFInput, one-at-a-time prop spawning
 * and Escape pause, but with higher cube targets and prop counts. level and isPaused read and
 * write Shooter's statics, so hud and timer, which reference only Shooter, still drive this class.
 * Its own HorizontalInput, VerticalInput, towerCounter, boxcount and CubeCount are separate from
 * Shooter's.
 */
using UnityEngine;

/// <summary>
/// Frenzy-mode copy of Shooter with larger cube and prop counts; it shares Shooter's level and
/// pause flag, which the HUD advances and shows.
/// </summary>
public class Shooterfrenzy : MonoBehaviour {
	
	
	public static float HorizontalInput;
	public static float VerticalInput ;
	
	/// <summary>
	/// Read-only; the level can only be changed through Shooter.level.
	/// </summary>
	public static int level { get { return Shooter.level; } }
	public GameObject Tower;
	public GameObject Cylinder;
	public GameObject smallTower;
	public GameObject Box;
	public GameObject Wall;
	
	private float turnSpeed = 55f;
	
	public static int towerCounter;
	public int cylinderCounterL;
	public int cylinderCounterR;
	public int towerCounterS;
	public static int boxcount;
	private int spawnedCylindersL;
	private int spawnedCylindersR;
	private int spawnedTowers;
	private int spawnedTowersS;
	private int spawnedBoxes;
	private int spawnedWalls;
	
	/// <summary>
	/// Writes here set Shooter.isPaused, so pausing in either class pauses both and opens the hud
	/// pause menu.
	/// </summary>
	public static bool isPaused { get { return Shooter.isPaused; } set { Shooter.isPaused = value; } }
	private static GUITexture black;
	public AudioClip pauseSound;
	private int wallCounter;

	public AudioClip resetSound;


    public static int CubeCount;

 void Start()
 {
    adtoggle.firststart = false;
    // Targets per level are 20, 25, 31, 38 and 54, and 56 for any level above 5.
    if ( level == 1) { CubeCount = 20; }
    if (level == 2) { CubeCount = 25; }
    if (level == 3) { CubeCount = 31; }
    if (level == 4) { CubeCount = 38; }
    if (level == 5) { CubeCount = 54; }
    if (level > 5 ) { CubeCount = 56; }
 }

	// Update is called once per frame
	void Update () {
	
	    
		FPSControl ();
		
		SetupProps ();
		
		ClearCheck ();

	}
	
	void ResetLevel()
	{
	  Application.LoadLevel(Application.loadedLevel);
	}
	
	void FPSControl()
	{
	  
	    if ( !isPaused && spaceScore.levelClear == false && Input.touchCount < 2){
		HorizontalInput = CFInput.GetAxis("Horizontal") * Time.deltaTime * turnSpeed;
		// The negated speed makes a positive vertical axis pitch the view upward. At 55 degrees
		// per second, a full axis over a 0.02 s frame turns 1.1 degrees.
		VerticalInput = CFInput.GetAxis("Vertical") * Time.deltaTime * -turnSpeed;
		
		transform.Rotate(VerticalInput,HorizontalInput,0);

		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,0);
	                       
	    if (CFInput.GetKeyDown(KeyCode.R)) {
				audio.PlayOneShot(resetSound,0.1f);
                // Score and the clear flag are reset before the delayed reload, so the new scene
                // starts from zero cube score.
                spaceScore.cubeScore = 0;
	            spaceScore.levelClear = false;
				Invoke("ResetLevel",0.3f);
				isPaused = false;
		}
		
		}
		
	}
	
	void SetupProps ()
	{
	    // Two cylinders per side at every level, towers rising from 2 to 6 and small towers from 2
	    // to 4. Walls (2 up to 5) are counted only in time attack.
	    if( level == 1 )
	    {
	            cylinderCounterL = 2;
		        cylinderCounterR = 2;
		        boxcount = 0;
		        towerCounter = 2;
				towerCounterS = 2;
				if(timed.timeAttack == true) { wallCounter = 2;}
	    }
	    
	    if ( level == 2 )
	    {
		        cylinderCounterL = 2;
		        cylinderCounterR = 2;
		        boxcount = 1;
		        towerCounter = 2;
				towerCounterS = 3;
				if(timed.timeAttack == true) { wallCounter = 3;}
	    }
	    
	    if ( level == 3 )
	    {
		        cylinderCounterL = 2;
		        cylinderCounterR = 2;
		        boxcount = 1;
		        towerCounter = 3;
				towerCounterS = 3;
				if(timed.timeAttack == true) { wallCounter = 3;}
	    }
	    
	    if (level == 4 )
	    {
		        cylinderCounterL = 2;
		        cylinderCounterR = 2;
		        boxcount = 2;
		        towerCounter = 4;
				towerCounterS = 3;
				if(timed.timeAttack == true) { wallCounter = 4;}
	    }
	    
	    if ( level == 5 )
	    {
		        cylinderCounterL = 2;
		        cylinderCounterR = 2;
		        boxcount = 2;
		        towerCounter = 6;
				towerCounterS = 4;
				if(timed.timeAttack == true) { wallCounter = 5;}
	    }
	    
	    if ( level > 5 ) 
	    { 
		        cylinderCounterL = 2;
		        cylinderCounterR = 2;
		        boxcount = 4;
		        towerCounter = 6;
				towerCounterS = 4;
				if(timed.timeAttack == true) { wallCounter = 5;}
	    }
	    
	    // Left cylinders sit at x = -6 and right ones at x = 12.5. The right check uses a smaller
	    // 3-unit radius, so right-side cylinders can be placed closer to other layer-9 objects.
	    if ( spawnedCylindersL < cylinderCounterL)
	    {
	          Vector3 position = new Vector3(-6,3,Random.Range(-10f,6f));
			  if (!Physics.CheckSphere(position,4f,512))
			  {
	   		       Instantiate(Cylinder,position,Quaternion.identity);
			      spawnedCylindersL ++;
			  }
	    }
	    
	    
	    if ( spawnedBoxes < boxcount)
	    {
	          Vector3 position5 = new Vector3(Random.Range(-4.5f,6),1.5f,Random.Range(-8f,6f));
			  if (!Physics.CheckSphere(position5,4f,512))
			  {
	   		       Instantiate(Box,position5,Quaternion.identity);
			      spawnedBoxes ++;
			  }
	    }
	    
	    
	     
	     if ( spawnedCylindersR < cylinderCounterR)
	     
	    {
	          Vector3 position2 = new Vector3(12.5f,3,Random.Range(-10f,6f));
			  if (!Physics.CheckSphere(position2,3f,512))
			  {
	   		       Instantiate(Cylinder,position2,Quaternion.identity);
			      spawnedCylindersR ++;
			  }
	    }
	    
	    // Each spawned count only rises, so once it reaches its target that prop type stops
	    // spawning for the rest of the scene.
	    if ( spawnedTowers < towerCounter )
	    {
	          Vector3 position3 = new Vector3(Random.Range(-6f,8f),4.985216f,Random.Range(-10f,10f));
			  if (!Physics.CheckSphere(position3,4.97f,512))
			  {
	   		       Instantiate(Tower,position3,Quaternion.identity);
			      spawnedTowers ++;
			  }
	    }
	    
	    
	     if ( spawnedTowersS < towerCounterS )
	    {
	          Vector3 position4 = new Vector3(Random.Range(-7f,7f),4.985216f,Random.Range(-6f,3f));
			  if (!Physics.CheckSphere(position4,6,512))
			  {
	   		       Instantiate(smallTower,position4,Quaternion.identity);
			      spawnedTowersS ++;
			  }
	    }
	    
	    
	    
	    //wall
	     if (spawnedWalls < wallCounter)
	     {
	           // Walls vary only along x, from -2 to 14.5, at a fixed height and depth, and need a
	           // 7-unit clear radius, the largest of any prop.
	           Vector3 WallPos = new Vector3(Random.Range(-2,14.5f),0.65f,-1.46f);
	           if (!Physics.CheckSphere(WallPos,7f,512))
	           {
	               Instantiate(Wall,WallPos,Quaternion.identity);
	               spawnedWalls ++;
	           }
	     }
	     
	     
	}
	
	void ClearCheck ()
	{
	   if ( spaceScore.levelClear == false )
	    {
	    
	      // Either CFInput's or Unity's own Escape toggles pause, and the pause sound plays both
	      // when pausing and when resuming.
	      if (CFInput.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Escape))
	       {
				audio.PlayOneShot(pauseSound,0.1f);
				if (!isPaused)
				{
					 Time.timeScale = 0;
				     isPaused = true;
				}
				else
				{
					 Time.timeScale = 1;
				     isPaused = false;
				}
	        }
	    }
	}
}
