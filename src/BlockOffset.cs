/*
 * Adjusts a UI layout once at startup by screen aspect ratio. At 2:1 or wider it shifts the ten
 * assigned objects and resizes their RectTransforms; near 16:9 it only raises B9 and the logo;
 * other ratios keep the editor layout. Offsets are added to current values, so they assume the
 * objects start at their authored positions.
 */
using UnityEngine;
using UnityEngine.Audio;

public class BlockOffset : MonoBehaviour
{
    /// <summary>
    /// Width divided by height, set in Start; a 1920x1080 screen gives about 1.78.
    /// </summary>
    float ratio;

    public GameObject B0;
    public GameObject B1;
    public GameObject B2;
    public GameObject B3;
    public GameObject B4;
    public GameObject B5;
    public GameObject B6;
    public GameObject B7;
    public GameObject B8;
    public GameObject B9;

    public GameObject logomysoli;
    // Use this for initialization
    void Start()
    {
        // The float cast matters: integer division would turn 1920/1080 into 1, and the 16:9
        // branch could never match.
        ratio = (float)Screen.width / Screen.height;
        print("screen width = " + Screen.width);
        print("screen height = " + Screen.height);

        // A 2340x1080 screen gives about 2.17 and takes this branch; B0 to B8 all move 75 left and
        // widen by 15, with vertical shifts rising from -40 for B0 to +36 for B8.
        if (ratio >= 2.0f)
        {
            B0.transform.position = B0.transform.position + new Vector3(-75, -40, 0);
            B0.GetComponent<RectTransform>().sizeDelta = B0.GetComponent<RectTransform>().sizeDelta + new Vector2(15, 0);

            B1.transform.position = B1.transform.position + new Vector3(-75, -40, 0);
            B1.GetComponent<RectTransform>().sizeDelta = B1.GetComponent<RectTransform>().sizeDelta + new Vector2(15, 0);

            B2.transform.position = B2.transform.position + new Vector3(-75, -35, 0);
            B2.GetComponent<RectTransform>().sizeDelta = B2.GetComponent<RectTransform>().sizeDelta + new Vector2(15, -5);

            B3.transform.position = B3.transform.position + new Vector3(-75, -18, 0);
            B3.GetComponent<RectTransform>().sizeDelta = B3.GetComponent<RectTransform>().sizeDelta + new Vector2(15, -10);

            B4.transform.position = B4.transform.position + new Vector3(-75, 2, 0);
            B4.GetComponent<RectTransform>().sizeDelta = B4.GetComponent<RectTransform>().sizeDelta + new Vector2(15, -8);

            B5.transform.position = B5.transform.position + new Vector3(-75, 20, 0);
            B5.GetComponent<RectTransform>().sizeDelta = B5.GetComponent<RectTransform>().sizeDelta + new Vector2(15, -6);

            B6.transform.position = B6.transform.position + new Vector3(-75, 30, 0);
            B6.GetComponent<RectTransform>().sizeDelta = B6.GetComponent<RectTransform>().sizeDelta + new Vector2(15, -6);

            B7.transform.position = B7.transform.position + new Vector3(-75, 36, 0);
            B7.GetComponent<RectTransform>().sizeDelta = B7.GetComponent<RectTransform>().sizeDelta + new Vector2(15, 0);

            B8.transform.position = B8.transform.position + new Vector3(-75, 36, 0);
            B8.GetComponent<RectTransform>().sizeDelta = B8.GetComponent<RectTransform>().sizeDelta + new Vector2(15, 0);

            // B9 moves the other way, right and up, and becomes 10 narrower.
            B9.transform.position = B9.transform.position + new Vector3(105, 120, 0);
            B9.GetComponent<RectTransform>().sizeDelta = B9.GetComponent<RectTransform>().sizeDelta + new Vector2(-10, 0);
        }
        else if (ratio > 1.7f && ratio < 1.8f)
        {
            // Only ratios strictly between 1.7 and 1.8, such as 16:9, reach here; 4:3 and 16:10
            // change nothing.
            B9.transform.position = B9.transform.position + new Vector3(0, 30, 0);
            logomysoli.transform.position = logomysoli.transform.position + new Vector3(0, 30, 0);
        }


    }

    // Update is called once per frame
    void Update()
    {

    }
}
