/*
 * Shows the static pageCount in this object's Text every frame. Whenever no objects tagged "Page"
 * remain, it switches five trigger objects on or off.
 */
using UnityEngine;
using UnityEngine.UI;

public class PageMission : MonoBehaviour {

    /// <summary>
    /// Static, so every instance shares one count. Start resets it to 0 and PagePickup adds one.
    /// </summary>
    public static int pageCount;

    int page;

    public GameObject ObjTrigger;
    public GameObject ObjTrigger1;
    public GameObject ObjTrigger2;
    public GameObject ObjTrigger3;
    public GameObject ObjTrigger4;

    Text text;

    // Use this for initialization
    void Start () {
        text = GetComponent<Text>();
        pageCount = 0;
	}

    public void PagePickup()
    {
        pageCount++;
    }
	
	// Update is called once per frame
	void Update () {
        text.text = pageCount.ToString();

        page = GameObject.FindGameObjectsWithTag("Page").Length;

        // This runs on every frame with no pages left: triggers 0, 1 and 4 are activated and 2 and
        // 3 are deactivated.
        if (page < 1)
        {
            ObjTrigger.SetActive(true);
            ObjTrigger1.SetActive(true);
            ObjTrigger2.SetActive(false);
            ObjTrigger3.SetActive(false);
            ObjTrigger4.SetActive(true);
        }

    }

}
