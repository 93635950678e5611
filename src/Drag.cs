/*
 * Drags the object with the mouse. On press it stores the offset between the object and the
 * cursor's world point, and on drag it moves the object so that offset is kept. Each phase raises
 * its optional event.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    #region event
    public event System.Action ActionDownEvent = null;
    public event System.Action ActionMoveEvent = null;
    public event System.Action ActionUpEvent = null;
    #endregion
    Vector3 screenPoint;
    Vector3 offset;
    Vector3 myPosition;
    void Start()
    {
        myPosition = this.transform.localPosition;
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        if (ActionDownEvent != null)
            ActionDownEvent();

    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        // Z is forced to 0 so the object stays in the 2D plane whatever depth the screen-to-world
        // conversion returns.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);


        if (ActionMoveEvent != null)
            ActionMoveEvent();

    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();

    }
}
