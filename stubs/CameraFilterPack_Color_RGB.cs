// Stand-in for the Camera Filter Pack RGB colour filter on the main camera: only switched on and off
// (enabled), which draws nothing here.
using UnityEngine;

public class CameraFilterPack_Color_RGB : MonoBehaviour
{
}
