/*
 * Shows an on-screen menu once a collider tagged Player enters this trigger. While menon is true,
 * OnGUI draws two buttons each frame, and the top-left one turns on the four panels, hides the
 * menu and destroys obj. Leaving the trigger only sets PromptVisible.
 */
using UnityEngine;

public class PlayerProximityMenu : MonoBehaviour {

    public bool menon = false;
    public bool PromptVisible = false;
    public GameObject Panel1;
    public GameObject Panel2;
    public GameObject Panel3;
    public GameObject Panel4;
    public GameObject obj;
    public Texture2D icon2;
    public Texture2D icon3;


    void OnTriggerEnter(Collider player) {
        if (player.tag == "Player") {
            menon = true;
        }
    }

    void OnTriggerExit(Collider player) {
        if (player.tag == "Player") {
            PromptVisible = true;
        }
    }

    void OnGUI() {
        // Color division scales every channel including alpha, so blue (0,0,1,1) becomes roughly
        // (0,0,0.033,0.033).
        GUI.backgroundColor = Color.blue/30;
        if (menon == true) {
            if (GUI.Button(new Rect(150, 0, Screen.width, Screen.height), icon3 )) {
                PromptVisible = false;
            }

            if (GUI.Button(new Rect(0, 0, 200, 200), icon2 )) {

                Panel1.gameObject.active = true;
                Panel2.gameObject.active = true;
                Panel3.gameObject.active = true;
                Panel4.gameObject.active = true;
                menon = false;
                Object.Destroy(obj);

            }

        }


    }



}
