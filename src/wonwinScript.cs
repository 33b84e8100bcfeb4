using UnityEngine;

/// <summary>
/// On CardGame; GameScript fetches it and calls nothing on it.
/// </summary>
public class wonwinScript : MonoBehaviour
{
}
