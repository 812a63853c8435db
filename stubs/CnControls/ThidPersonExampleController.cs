// Stand-in for the joystick asset's example controller: only Instance, set in Awake. The Host's
// goat command takes the place of its movement.
using UnityEngine;

public class ThidPersonExampleController : MonoBehaviour
{
	public static ThidPersonExampleController Instance;

	void Awake()
	{
		Instance = this;
	}
}
