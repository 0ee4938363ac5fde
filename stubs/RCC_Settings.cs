// Stand-in for the car-controller asset's settings (RCC_Settings): the steering mode the car
// controller reads. The car itself is not simulated here.
public class RCC_Settings
{
    static RCC_Settings instance;
    public static RCC_Settings Instance { get { return instance ?? (instance = new RCC_Settings()); } }

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
