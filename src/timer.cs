/*
 * Counts the time-attack clock down by frame time, colours and formats it in a GUIText, beeps over
 * the last five seconds and ends the game at zero. Start also enables time-attack wall spawning
 * and lowers gravity.
 */
using UnityEngine;

public class timer : MonoBehaviour {
	
	/// <summary>
	/// Static, so the remaining time carries across reloads; hud adds time per cleared level and
	/// resets it to 50 on quit.
	/// </summary>
	public static float timeLeft = 50.0f;
	
	
	public bool gameover;
	
	public AudioClip beep;
	public AudioClip dead;
	
	// Use this for initialization
	void Start () {
		
		timed.timeAttack = true;
		
	    Physics.gravity = new Vector3(0,-5,0);
	}
	
	// Update is called once per frame
	public void Update () {
	
	if (Input.GetKeyDown(KeyCode.T))
	    {
	       timeLeft = 50;
	    }
	
	
	  timeLeft -= Time.deltaTime;
	
	  guiText.font.material.color = Color.green;
	// Each beep fires only on frames where timeLeft lands within 0.01 of a whole second.
	if ( timeLeft > 4.99f && timeLeft < 5.01f)  
			{
	          audio.PlayOneShot(beep,0.6f);
	         }
	         
	  if ( timeLeft > 3.99f && timeLeft < 4.01f)  
			{
	          audio.PlayOneShot(beep,0.6f);
	         }
	         
	     if ( timeLeft > 2.99f && timeLeft < 3.01f)  
			{
	          audio.PlayOneShot(beep,0.6f);
	         }
	         
	        if ( timeLeft > 1.99f && timeLeft < 2.01f)  
			{
	          audio.PlayOneShot(beep,0.6f);
	         }
	         
	         if ( timeLeft > 0.99f && timeLeft < 1.01f)  
			{
	          audio.PlayOneShot(beep,0.6f);
	         }
	         
	       if ( timeLeft > -0.01 && timeLeft < 0.01f)  
			{
	          audio.PlayOneShot(dead,0.6f);
	         }
	  
	if (timeLeft <= 10 ) { guiText.font.material.color = Color.yellow;}
	   
	 if (timeLeft <= 5 ) { guiText.font.material.color = Color.red;}
	 
	     if(timeLeft <= 0){
	      
	          guiText.text = "GAME OVER !" ;
	          gameover = true;
              // Sets the shared pause flag, which stops aiming and opens the hud pause menu but
              // leaves timeScale running.
              Shooter.isPaused = true;
	    
	    }
	
	 else { 
	    guiText.text = " " + string.Format("{0:0.00}", timeLeft);
	 }
	
	      
	       
	
	}
}
