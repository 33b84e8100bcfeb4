using UnityEngine;

public class autoscale : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        float targetaspect = 16.0f / 9.0f;

        // this fixes resolution between all devices (not black on sides)
        float windowaspect = (float)Screen.width / Screen.height;

        float scaleheight = windowaspect / targetaspect;

        Camera camera = GetComponent<Camera>();

        // Screens 1024 pixels wide or narrower keep the viewport size and only scale its y offset
        // by 1.2.
        if (Screen.width <= 1024)
        {
            Rect rect = camera.rect;
            rect.y *= 1.2f;
            camera.rect = rect;
        }
        else
        {
            float scalewidth = 1.0f / scaleheight;

            Rect rect = camera.rect;

            // A screen wider than 16:9 narrows the viewport, a narrower one shortens it, so the
            // view keeps 16:9 and is never cropped.
            rect.width = Mathf.Min(scalewidth, 1.0f);
            rect.height = Mathf.Min(scaleheight, 1.0f);

            // Centres the viewport. At 2340x1080 the width is about 0.82 and x about 0.09, giving
            // equal side margins; at 2048x1536 the height is 0.75 and y 0.125.
            rect.x = (1.0f - rect.width) / 2.0f;
            rect.y = (1.0f - rect.height) / 2.0f;

            camera.rect = rect;
        }

    }




    // Update is called once per frame
    void Update()
    {

    }
}
