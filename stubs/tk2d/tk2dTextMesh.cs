// Stands in for tk2d (2D Toolkit): tk2dTextMesh, a blank text mesh.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
}
