/*
 * Opens one fixed web page in two ways. One evaluates window.open through
 * Application.ExternalEval; the other calls an openWindow function supplied by a plugin linked
 * into the build.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;

public class Link : MonoBehaviour
{

    [DllImport("__Internal")]
    private static extern void openWindow(string url);

	public void OpenLinkJS()
	{
		Application.ExternalEval("window.open(\"https://portal-one.example/\")");
	}


	public void OpenLinkJSPlugin()
	{
		openWindow("https://portal-one.example/");
	}
}
