using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds flag sprites only; Start and Update do nothing.
/// </summary>
public class flagsettings : MonoBehaviour
{

    /// <summary>
    /// Filled in the Inspector; lookups by index need range checks.
    /// </summary>
    public Sprite[] flagcountry;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
