/*
 * Runs a menu button that swaps its texture on touch or mouse input and acts on release according
 * to btnType. Start caches the BoxCubeA object with its starting position and scale. Play, Back
 * and Home set a shared flag that Update reads to slide and stretch the box, and Count increments
 * the stored score.
 */
using UnityEngine;

public class MenuButtons : MonoBehaviour {

	public Texture normalTexture;
	public Texture selectedTexture;
	public Mesh mash;
	public enum MainMenuBtn
	{
		Play,
		Back,
		Home,
		Count = 3
	}

	public MainMenuBtn btnType ;

	GameObject box;
	Vector3 position;
	Vector3 scale;
	/// <summary>
	/// Static, so Play, Back or Home on any button starts or stops box movement for every instance.
	/// </summary>
	private static bool isPlaying = false;

	void Start () {

		box = GameObject.Find("BoxCubeA");
		position = box.transform.position;
		scale = box.transform.localScale;

		int score = PlayerPrefs.GetInt(GamePrefs.score,0);
		GameObject.Find("PlayText").GetComponent<GUIText>().guiText.text = "Score:" + score ;

	}


	int i;
	void Update () {

		// A touch that begins over the button highlights it, and a touch that ends over it runs
		// the action; the mouse callbacks do this off Android.
		for(i=0; i<Input.touchCount; i++)
		{
			Touch t= Input.GetTouch(i);

			if(t.phase == TouchPhase.Began && guiTexture.HitTest(t.position))
			{
				guiTexture.texture = selectedTexture;
			}

			if(t.phase == TouchPhase.Ended && guiTexture.HitTest(t.position))
			{	
				ActionUp();
			}
		}

		if(isPlaying)
		{
			// Adds one unit per second to both x position and x scale, so two seconds of play add
			// 2 to each.
			Vector3 temp = box.transform.position;
			temp.x = temp.x + Time.deltaTime * 1;
			box.transform.position = temp;

			Vector3 tempScale = box.transform.localScale;
			tempScale.x = tempScale.x + Time.deltaTime * 1;
			box.transform.localScale = tempScale;
		}


	}

	bool IsMobile()
	{
		return Application.platform == RuntimePlatform.Android;
	}


	void OnMouseEnter()
	{

		if(!IsMobile())
		{
			guiTexture.texture = selectedTexture;
		}
	}

	void OnMouseUp()
	{
		if(!IsMobile())
		{
			ActionUp();
		}
	}

	void OnMouseExit()
	{
		if(!IsMobile())
		{
			guiTexture.texture = normalTexture;
		}
	}

	void ActionUp()
	{
		guiTexture.texture = normalTexture;
		
		switch(btnType)
		{
		case MainMenuBtn.Play :
			GameObject.Find("PlayText").GetComponent<GUIText>().guiText.text = "PLAY" ;
			isPlaying = true;
			box.GetComponent<MeshFilter>().mesh = mash;
			break;
		case MainMenuBtn.Back :
			GameObject.Find("PlayText").GetComponent<GUIText>().guiText.text = "Back" ;
			isPlaying = false;
			break;

		case MainMenuBtn.Home :
			GameObject.Find("PlayText").GetComponent<GUIText>().guiText.text = "Home" ;
			isPlaying = false;
			// Restores the transform cached in Start, so Start must have run first.
			box.transform.position = position;
			box.transform.localScale = scale;
			break;
		case MainMenuBtn.Count :
			// A missing key reads as 0, so the first press stores and shows 1.
			int score = PlayerPrefs.GetInt(GamePrefs.score,0);
			score ++;
			PlayerPrefs.SetInt(GamePrefs.score,score);
			GameObject.Find("PlayText").GetComponent<GUIText>().guiText.text = "Score:" + score ;
			break;
		}
	}


}
