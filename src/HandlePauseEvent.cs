using UnityEngine;

public class HandlePauseEvent : MonoBehaviour {


	public GUITexture myimg;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.touchCount > 0 && myimg.HitTest(Input.GetTouch(0).position))
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				// The image is hidden after a tap until the resume button enables it again.
				GameObject.Find("Code").GetComponent<NewBehviour>().HandlePauseBtn();
				
				myimg.enabled=false;
				print("Touch has began on image");
			}
		}
	}
}
