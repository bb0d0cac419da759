// Stand-in for NGUI: the click listener and the position and scale tweens that the game calls.
// A tween has no frames here: playing it puts the transform at its end, resetting it puts it back at its start.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }

    void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}

public class TweenPosition : MonoBehaviour
{
    public Vector3 from, to;

    public void PlayForward()
    {
        gameObject.transform.localPosition = to;
    }

    public void ResetToBeginning()
    {
        gameObject.transform.localPosition = from;
    }
}

public class TweenScale : MonoBehaviour
{
    public Vector3 from = new Vector3(1f, 1f, 1f), to = new Vector3(1f, 1f, 1f);

    public void PlayForward()
    {
        gameObject.transform.localScale = to;
    }

    public void ResetToBeginning()
    {
        gameObject.transform.localScale = from;
    }
}
