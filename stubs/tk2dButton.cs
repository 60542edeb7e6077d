// Stand-in for 2D Toolkit's tk2dButton: a behaviour whose enabled the scripts switch; the host
// delivers a click to the scene script's handler.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}
