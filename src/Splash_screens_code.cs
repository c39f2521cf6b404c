/*
 * Shows a tap-anywhere splash screen: a full-screen button loads scene index 1 and starts the
 * handheld activity indicator, while FixedUpdate counts BlinkTime down so that OnGUI can blink a
 * prompt texture.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Splash_screens_code : MonoBehaviour {

	public Texture splashTexture;
	private bool waitSplash ;
	public GUISkin splashskin1;
	public float BlinkTime=2;
	
	public virtual void Start () {
		
	}
	
	public virtual void OnGUI (){

	
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),"",splashskin1.customStyles[1])){

			StartCoroutine(Load());
			Application.LoadLevel(1);
				
			}
			
		// BlinkTime counts down from 2, so the texture shows only between 1 and 0, about one
		// second in each two-second cycle.
		if(BlinkTime<1){
			GUI.DrawTexture(new Rect(Screen.width*0.35f,Screen.height*0.87f,Screen.width*0.3f,Screen.height*0.06f),splashTexture);
		}
	
		if(BlinkTime<0){
			BlinkTime=2;
		}
	
	}  

		public virtual IEnumerator Load (){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	
	public virtual void FixedUpdate (){

		BlinkTime-=Time.deltaTime;
	
	}
	
	public virtual void Main (){}
}
