using UnityEngine;

public class autoscale : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        float targetaspect = 16.0f / 9.0f;

        // this fixes resolution between all devices (not black on sides)
        float windowaspect = (float)Screen.width / (float)Screen.height;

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

            rect.width = scalewidth;
            rect.height = 1.0f;

            // Centres the narrowed viewport. At 2340x1080 the width is about 0.82 and x about
            // 0.09, giving equal side margins.
            rect.x = (1.0f - scalewidth) / 2.0f;
            rect.y = 0;

            camera.rect = rect;
        }

    }




    // Update is called once per frame
    void Update()
    {

    }
}
