using UnityEngine;

public class XAxisFollow : MonoBehaviour {
    public Transform target;
    public float offsetX = 2f;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Follows only along X so the camera or object keeps its own height and depth.
        transform.position = new Vector3(target.position.x + offsetX, transform.position.y, transform.position.z);
	}
}
