/*
 * Downloads the image at url and, once the request finishes, uses it as this renderer's main
 * texture.
 */
using UnityEngine;
using System.Collections;

public class testurl : MonoBehaviour {

    public string url = "http://i.allday.ru/uploads/posts/2009-10/thumbs/1256837284_a.jpg";

    IEnumerator Start () {
        WWW www = new WWW (url);
        yield return www;
        renderer.material.mainTexture = www.texture;
    }
}
