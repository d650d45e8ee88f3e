// Stand-in for the vehicle physics (UnityStandardAssets.Vehicles.Car.CarController): no wheels and
// no physics; Move keeps the inputs it is given so that they can be read back.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        public float SteerInput { get; private set; }
        public float AccelInput { get; private set; }
        public float BrakeInput { get; private set; }
        public float HandbrakeInput { get; private set; }

        public void Move(float steering, float accel, float footbrake, float handbrake)
        {
            SteerInput = steering;
            AccelInput = accel;
            BrakeInput = footbrake;
            HandbrakeInput = handbrake;
        }
    }
}
