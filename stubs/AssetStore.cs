// Stand-ins for asset-store code that no registry serves: the car controller and its camera
// manager, the traffic spline and the passengers' path follower. They hold what the scripts switch
// and do nothing else; there is no physics here to drive them.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool steeringWheelControl;
	public bool useAccelerometerForSteer;
}

public class RCCCamManager : MonoBehaviour
{
	public static bool useOrbitCamera;
}

public class CurvySpline : MonoBehaviour
{
}

public class Traffic : MonoBehaviour
{
}
