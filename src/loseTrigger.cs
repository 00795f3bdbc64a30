using UnityEngine;

public class loseTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
    /// <summary>
    /// Hitting a Platform with this trigger ends the run; the character is looked up by name on
    /// each hit.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Platform")
        {
            GameObject mainchar = GameObject.Find("Char");
            charMovement charMov = mainchar.GetComponent<charMovement>();
            charMov.isLose = true; 
        }
    }

}
