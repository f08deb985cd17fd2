using UnityEngine;
using UnityEngine.UI;

/// <summary>A top bar button with a chosen mark and a light (GameObjects it shows).</summary>
public class ThreeStateButton : MonoBehaviour
{
    public Button _button;
    public bool choosed;
    public GameObject choosedMark;
    public GameObject lightMark;

    public void SetChoosed()
    {
        SetChoosed(true, this);
    }

    /// <summary>Sets the chosen state of each button given; null ones are skipped.</summary>
    public static void SetChoosed(bool flag, params ThreeStateButton[] buttons)
    {
        foreach (ThreeStateButton button in buttons)
        {
            if (button != null)
            {
                button.choosed = flag;
                button.choosedMark.SetActive(flag);
            }
        }
    }

    public static void SetLight(ThreeStateButton button, bool on)
    {
        if (button != null)
            button.lightMark.SetActive(on);
    }
}
