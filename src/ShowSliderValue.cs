/*
 * Shows a 0–1 slider value as a rounded percentage in the attached Text. For example, 0.756
 * becomes 75.6, which rounds to 76%.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class ShowSliderValue : MonoBehaviour
{
    public void UpdateLabel(float value)
    {
        Text lbl = GetComponent<Text>();

        if (lbl != null)
        {
            lbl.text = Mathf.RoundToInt(value * 100f) + "%";
        }
    }
}
