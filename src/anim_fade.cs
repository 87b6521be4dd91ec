/*
 * Covers the screen with a one-pixel texture whose color fades from startColor to endColor over
 * duration seconds; resetFunc restarts it as a fade to black.
 */
using UnityEngine;  

public class anim_fade : MonoBehaviour {  
	
	private float t;  
	private Texture2D texture;
	internal Color currentColor;  
	
	public Color startColor = new Color(0,0,0,1);  
	public Color endColor = new Color(0,0,0,0);  
	public float duration = 3.0f; 
	
	void Start(){  
		t = Time.time; 
		currentColor = startColor;
		texture = new Texture2D(1,1);
	}  
	
	void OnGUI() 
	{  
		GUI.depth = 10;  
		GUI.color = currentColor;  
		
		texture.SetPixel(0,0,currentColor);  
		texture.Apply();  
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);  
		
	}  
	
	void FixedUpdate(){  
		
		// Lerp clamps the fraction, so 1.5 s into a 3 s fade gives the halfway color, and later
		// times hold endColor.
		currentColor = Color.Lerp(startColor, endColor, (Time.time- t)/duration);  
		
	} 
	/// <summary>
	/// This turns the fade into a fade to black that starts now.
	/// </summary>
	public void resetFunc(){
		t = Time.time;
		startColor = new Color(0,0,0,0);  
		endColor = new Color(0,0,0,1);
	}
}
