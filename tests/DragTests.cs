/*
 * Drags a mini-game part by setting Input.mousePosition through the main camera and sending the
 * mouse messages. It checks that the part keeps the offset at which it was grabbed, ends at z 0,
 * and raises down, move and up in that order.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[Collection("engine")]
public class DragTests
{
    [Fact]
    public void ThePartFollowsTheMouseKeepingTheGrabOffsetAtZZero()
    {
        EngineCollection.Load("9_MiniGame", new StringWriter());
        GameObject part = GameObject.Find("back seats (1)");
        // Worked case: the part is at (2, 1) and grabbed at (2.5, 1.25), an offset of (0.5, 0.25).
        // Dragging to (-1, -2) puts it at (-1.5, -2.25), and its z of 3 becomes 0.
        part.transform.position = new Vector3(2, 1, 3);
        string events = "";
        MiniGameDrag drag = part.GetComponent<MiniGameDrag>();
        drag.ActionDownEvent += () => events += "down ";
        drag.ActionMoveEvent += () => events += "move ";
        drag.ActionUpEvent += () => events += "up";
        Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(2.5f, 1.25f, 0));
        part.SendMessage("OnMouseDown");
        Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(-1, -2, 0));
        part.SendMessage("OnMouseDrag");
        part.SendMessage("OnMouseUp");
        Vector3 at = part.transform.position;
        Assert.Equal(-1.5f, at.x, 3);
        Assert.Equal(-2.25f, at.y, 3);
        Assert.Equal(0f, at.z);
        Assert.Equal("down move up", events);
    }
}
