// Stand-in for the EasyTween UI animation asset: a small working replacement. The panel starts
// shown; each OpenCloseObjectAnimation toggles it with a short animation on real time. A panel
// that finished hiding deactivates itself; one that finished showing raises Shown.
using UnityEngine;
using UnityEngine.Events;

public class EasyTween : MonoBehaviour
{
    const float Duration = 0.5f;

    /// <summary>Raised when the panel has finished showing; the scene wires it to LoadScene.</summary>
    public UnityEvent Shown = new UnityEvent();
    bool shown = true;
    float left = -1f;

    public void OpenCloseObjectAnimation()
    {
        shown = !shown;
        left = Duration;
    }

    void Update()
    {
        if (left < 0f) return;
        left -= Time.unscaledDeltaTime;
        if (left > 0f) return;
        left = -1f;
        if (shown) Shown.Invoke(); else gameObject.SetActive(false);
    }
}
