/*
 * Opens one fixed games page. It either evaluates window.open through Application.ExternalEval or
 * calls openWindow, a function linked into the build and bound through the "__Internal" import.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;

public class Link2 : MonoBehaviour
{

    [DllImport("__Internal")]
    private static extern void openWindow(string url);

    public void OpenLinkJS()
    {
        Application.ExternalEval("window.open(\"http://www.portal-two.example/games/shooting.html\")");
    }


    public void OpenLinkJSPlugin()
    {
        openWindow("http://www.portal-two.example/games/shooting.html");
    }
}
