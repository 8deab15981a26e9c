/*
 * Casts a ray straight down from this object each frame and, while it lands on a surface whose
 * name or tag is listed, keeps cameraTarget turned by rotateAngle about y, turning it back once
 * the surface no longer matches. The rotated flag makes each turn happen once until it is undone,
 * so standing on the same surface for many frames never adds up.
 */
using UnityEngine;

public class RotateCameraTarget : MonoBehaviour {
public Transform cameraTarget;
public float rotateAngle;
	public string[] tags;
	public string[] names;
	private Transform normalTransform;
	RaycastHit hit;
	bool rotated=false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Ray rayToGround = new Ray(this.transform.position, -this.transform.up);
        if (Physics.Raycast(rayToGround, out hit))
        {
			Debug.DrawRay(rayToGround.origin,rayToGround.direction);
			CheckAndRotateTarger();
			  
        }
	}

	void CheckAndRotateTarger()
	{
				// Names are checked before tags: if both lists are filled and only the name
				// matches, the tag check then calls normalCameraTarget and undoes the turn in the
				// same frame.
				checkForNames() ;
				checkForTags() ;
	}

	void checkForTags()
	{
		if(tags.Length>0)
		{
			bool isRotateTag = false;
			for(int i=0;i<tags.Length;i++)
			{
				if(tags[i]==hit.transform.tag)
				{
					isRotateTag = true;
					break;
				}
			}

			if(isRotateTag)
			{
				rotateCameraTarget();
			}
			else
			{
				normalCameraTarget();
			}
		}
	}

	void checkForNames()
	{
		if(names.Length>0)
		{
			bool isRotateName = false;
			for(int i=0;i<names.Length;i++)
			{
				if(names[i]==hit.transform.name)
				{
					isRotateName = true;
					break;
				}
			}

			if(isRotateName)
			{
				rotateCameraTarget();
			}
			else
			{
				normalCameraTarget();
			}
		}
	}

	void rotateCameraTarget()
	{
		if(!rotated)
		{
			Debug.Log("rotateCameraTarget");
			rotated = true;
			cameraTarget.Rotate(0,rotateAngle,0);
		}
	}

	void normalCameraTarget()
	{
		if(rotated)
		{
			Debug.Log("normalCameraTarget");
			rotated = false;
			cameraTarget.Rotate(0,-rotateAngle,0);
		}
	}
}
