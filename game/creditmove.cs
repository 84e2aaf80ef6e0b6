/*
 * Scrolls this object upward from y -0.97 at 0.2 units per second, wraps it back to -0.97 once it
 * reaches 2.22, and hides two GUI textures on any touch or mouse release.
 */
using UnityEngine;

[System.Serializable]
public class creditmove : MonoBehaviour
{
    public GUITexture guitexture;
    public GUITexture backgourndtexture; 

    public void Start() 
    {
        var tVect = transform.position;
        tVect.y = -0.97f;
        transform.position = tVect;
    }

    public void Update ()
    {
        if(Input.touchCount>0)
        {
            guitexture.active = false;
            backgourndtexture.active = false;
        }

        // Reaching 2.22 restarts the scroll from the starting height instead of stopping it.
        if(transform.position.y < 2.22f)
        transform.Translate(Vector3.up * 0.2f * Time.deltaTime);
        else
        {
            var tVect = transform.position;
            tVect.y = -0.97f;
            transform.position = tVect;
        }
    }

    public void OnMouseUp()
    {
        guitexture.active = false;
        backgourndtexture.active = false;
    }
}
