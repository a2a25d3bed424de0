using UnityEngine;

public class tempInterface : MonoBehaviour {
	
	public GameObject[] modeRoots;
	
	public GameObject[] veinObjects;
	
	private bool shouldShowLabel;
	private Vector2 labelPosition;
	string labelText;
	
	public GameObject[] subSection2;
	
	public GameObject[] subSection4;
	
	public GameObject[] subSection8;
	
	void Start () 
	{

	}
	
	void OnGUI()
	{
		Vector2 buttonSize=ButtonSize();
		if(shouldShowLabel)
		{
			// Label y is flipped from the bottom-origin pos to GUI's top-origin coordinates; at
			// 1080 tall, pos.y 100 draws at 980.
			GUI.Label(new Rect( labelPosition.x, Screen.height-labelPosition.y, buttonSize.x, buttonSize.y), labelText);
		}
	}
	
	public void ShowHideLabel(bool shouldShow, string text, Vector2 pos)
	{
		shouldShowLabel=shouldShow;
		labelText=text;
		labelPosition=pos;
	}
	
	/// <summary>
	/// Size is a tenth of the screen each way: 1920x1080 gives 192x108.
	/// </summary>
	Vector2 ButtonSize()
	{
		int height=Screen.height;
		int width=Screen.width;
		
		
		return new Vector2(width*0.1f,height*0.1f);
	}
	
	//because we'll have equal spacing for all buttons on either side
	//don't need mode to be passed in. 
	// but also because we have a button at index zero, it's [index+1], not [index]
	Vector2 ButtonPosition(bool isOnLeftSideOfScreen, int btnIndex)
	{
		int screenWidth=Screen.width;
		Vector2 btnSize=ButtonSize();
		
		float xPos=0f; //distance from left side of screen
		float yPos=0f; //distance from TOP of screen
		
		if(isOnLeftSideOfScreen)
		{
			xPos=20f;
		}
		else
		{
			// Right-side buttons keep the same 20 pixel margin as the left side.
			xPos=screenWidth-20-btnSize.x;
		}
		
		// Each slot above adds one button height plus one 20 pixel gap: index 2 at 108 tall gives
		// 2*108+3*20 = 276.
		yPos=((btnSize.y*btnIndex) + (20*(1+btnIndex)));
		return new Vector2(xPos, yPos);
	}
	
}
