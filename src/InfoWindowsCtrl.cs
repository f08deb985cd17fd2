using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Yes/No dialog from Resources "InfoWindows": each button sends its method name (when not
/// empty) to the target and closes the dialog.
/// </summary>
public class InfoWindowsCtrl : MonoBehaviour
{
    public Text text;
    public Button yesButton;
    public Button noButton;
    public GameObject target;
    public string yesMethod;
    public string noMethod;

    public static InfoWindowsCtrl AddInfo(GameObject target, string text, string yesMethod)
    {
        return AddInfo(target, text, yesMethod, false, string.Empty);
    }

    public static InfoWindowsCtrl AddInfo(GameObject target, string text, string yesMethod, bool onlyOk, string noMethod)
    {
        InfoWindowsCtrl w = (Instantiate(Resources.Load("InfoWindows")) as GameObject).GetComponent<InfoWindowsCtrl>();
        w.target = target;
        w.text.text = text;
        w.yesMethod = yesMethod;
        w.noMethod = noMethod;
        w.noButton.gameObject.SetActive(!onlyOk);
        w.yesButton.onClick.AddListener(() => Send(w.target, w.yesMethod, w.gameObject));
        w.noButton.onClick.AddListener(() => Send(w.target, w.noMethod, w.gameObject));
        return w;
    }

    /// <summary>
    /// Sends method to target when not empty, then closes the dialog (this window or WatchAdToUnlockItem).
    /// </summary>
    public static void Send(GameObject target, string method, GameObject dialog)
    {
        if (!string.IsNullOrEmpty(method))
        {
            target.SendMessage(method, null, SendMessageOptions.DontRequireReceiver);
        }
        Destroy(dialog);
    }
}
