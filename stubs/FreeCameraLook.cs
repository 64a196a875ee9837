// Stand-in for the camera asset's FreeCameraLook: the match camera, turned on and off; it moves nothing.
using UnityEngine;

public class FreeCameraLook : MonoBehaviour { }
