// Stands in for tk2d (2D Toolkit): tk2dButton. Whether it is enabled decides whether a tap reaches
// the level; Play's tap sends the message to the level's controller.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}
