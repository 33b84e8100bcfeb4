using UnityEngine;

/// <summary>
/// On Canvas/LogoTitle: moveman moves the title logo up to a higher resting place over a short
/// time; movemaninv moves it back down.
/// </summary>
public class logomove : MonoBehaviour
{
	[HideInInspector]public bool moveman = false;
	[HideInInspector]public bool movemaninv = false;
	public float rise = 120f;
	public float duration = 0.5f;

	private RectTransform rect;
	private bool placed = false;
	private float restY;
	// 0 at the lower resting place, 1 at the higher one.
	private float lift = 0f;

	void Start ()
	{
		rect = GetComponent<RectTransform> ();
	}

	void Update ()
	{
		// The lower resting place is read at the first frame, after GameScript has placed the logo
		// for the screen.
		if (!placed) {
			restY = rect.anchoredPosition.y;
			placed = true;
		}

		if (moveman)
			lift = Mathf.Min (lift + Time.deltaTime / duration, 1f);
		if (movemaninv)
			lift = Mathf.Max (lift - Time.deltaTime / duration, 0f);
		rect.anchoredPosition = new Vector2 (rect.anchoredPosition.x, restY + lift * rise);
	}
}
