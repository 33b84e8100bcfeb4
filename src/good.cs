using UnityEngine;

public class good : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        // Hidden as soon as the scene starts, until something activates it again.
        gameObject.SetActive(false);	
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
