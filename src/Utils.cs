/*
 * Static helpers that scale values laid out for a 960 by 640 design to the current screen, plus a
 * back-key test and an internet reachability check. getX and percX map a design x to pixels and
 * getY and percY map a design y, while the vector and multires helpers stretch x by the screen's
 * aspect ratio relative to 960/640.
 */
using UnityEngine;

public class Utils  {

public Utils()
{
	
}

	public static float getX(float valX)
	{
		// Example: valX 480 is 50 percent of 960, giving 640 on a 1280-wide screen.
		float perc = valX  / 960f * 100;
		return perc/100 * Screen.width;
	}

	public static float getY(float valY)
	{
		float perc = valY  / 640f * 100;
		return perc/100 * Screen.height ;
	}

//method for mobile back button
	public bool isBackKeyPressed(){
	// True only on the frame Escape goes down; this is an instance method, so it needs a Utils
	// object.
	return Input.GetKeyDown(KeyCode.Escape); 
	}

	public static float percX(float valX)
	{
		float perc = valX  / 960f * 100;
		return perc/100 * Screen.width;
	}

	public static float percY(float valY)
	{
		float perc = valY  / 640f * 100;
		return perc/100 * Screen.height ;
	}

	public static Vector3  getVector3(Vector3 vect)
	{
		// x is multiplied by 640/960 times the screen aspect: on 1920 by 1080 it grows by about
		// 1.19, and on 960 by 640 it stays the same.
		vect.x =  vect.x * 640 / 960 * Screen.width / Screen.height ;
		return vect;
	}

	public static void makeMultiresObject(Transform obj)
	{
        float oldX = obj.localScale.x;
        float newX = oldX * 640 / 960 * Screen.width / Screen.height;
		obj.localScale = new Vector3(newX , obj.localScale.y,obj.localScale.z);
		float newPosX = obj.localPosition.x * 640 / 960 * Screen.width / Screen.height;			
		obj.localPosition = new Vector3(newPosX , obj.localPosition.y , obj.localPosition.z);
	}

	public static float getMultiObjectX(Transform obj)
	{
        float oldX = obj.localScale.x;
        float newX = oldX * 640 / 960 * Screen.width / Screen.height;
        return newX;
	}

	public static float getMultiObjectY(Transform obj)
	{
		float oldY = obj.localScale.y;
        // The ratio is the reverse of the x helpers, 1.5 times the aspect, so on 1920 by 1080 y
        // grows by about 2.67.
        float newY = oldY *  960/ 640 * Screen.width / Screen.height ;
		return newY;
	}

	public static  float getMultiObjPosX(float x)
	{
        float newPosX = x * 640 / 960 * Screen.width / Screen.height;
        return newPosX;
	}

    #region Internet Connection Check

    public static bool isInternetConnected()
    {
        // True for mobile data or local network reachability and false when unreachable;
        // reachability alone does not prove a working connection.
        return ((Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            || (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork));
    }

    #endregion
}
