/*
 * Hides both info panels or swaps the first for the second, then plays the third AudioSource on
 * the CardGame object unless it is already playing.
 */
using UnityEngine;

public class infoman : MonoBehaviour
{
public GameObject infman;
public GameObject nextinfman;

private GameScript gameScript;

	// Use this for initialization
	void Start () {
		// Both panel methods rely on this lookup in Start; if it has not run, their sound step
		// throws.
		gameScript = GameObject.Find ("CardGame").GetComponent<GameScript> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void quitinfo()
    {
        infman.SetActive(false);
        nextinfman.SetActive(false);
        if (!gameScript.GetComponents<AudioSource>()[2].isPlaying)
        {
            gameScript.GetComponents<AudioSource>()[2].Play();
        }
    }
    public void nextman()
    {
        infman.SetActive(false);
        nextinfman.SetActive(true);
        if (!gameScript.GetComponents<AudioSource>()[2].isPlaying)
        {
            gameScript.GetComponents<AudioSource>()[2].Play();
        }
    }
}
