using UnityEngine;

public class footCollide : MonoBehaviour {
    public bool isGround;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        
	}
    /// <summary>
    /// Ground state tracks only objects tagged Platform; overlapping two platforms and leaving one
    /// clears it.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Platform")
        {
            isGround = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Platform")
        {
            isGround = false;
        }
    }
}
