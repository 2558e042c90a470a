// Stand-in for the night-vision image effect, a renderer: it does nothing here.
using UnityEngine;

public class CameraFilterPack_Oculus_NightVision3 : MonoBehaviour {}
