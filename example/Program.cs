// Plays the engine's part for the driving scene: builds it as the Unity inspector would wire it,
// then runs one frame for each line of standard input, touches as x,y,phase separated by spaces.
using System;
using System.Linq;
using UnityEngine;

Screen.SetResolution(800, 480);
// Each input line advances a tenth of a second. CarControl and the host both scale by this, so one
// frame of held gas adds 10 × 0.1 = 1 to the speed.
Time.deltaTime = 0.1f;

// RequireComponent makes AddComponent add a Rigidbody first. Awake then stores the car in
// CarMain.m_Car.
var car = new GameObject("Car").AddComponent<CarControl>();
var exhaust = new GameObject("Exhaust").transform;
var explosion = new GameObject("Explosion");
explosion.SetActive(false);
var views = new[] { new GameObject("Chase"), new GameObject("Cockpit") };
// Only Chase starts on, matching CameraControl's first view. The output names the first active
// view, so one must stay on.
views[1].SetActive(false);
var freeView = new GameObject("FreeView");
freeView.SetActive(false);
var cameras = new GameObject("Cameras").AddComponent<CameraControl>();
cameras.CameraViews = views;
new GameObject("Wheel").AddComponent<CarSteeringWheel>().wheelTexture = new Texture2D(256, 256);

T Button<T>(string name, float x, float y) where T : MonoBehaviour
{
    var button = new GameObject(name).AddComponent<T>();
    button.guiTexture.pixelInset = new Rect(x, y, 80, 80);
    foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(Texture2D)))
    {
        field.SetValue(button, new Texture2D(80, 80));
    }

    // Areas are in touch space, origin bottom-left. Gas, for one, spans x 480 to 560, y 20 to 100.
    Console.WriteLine($"{name}: x {x} to {x + 80}, y {y} to {y + 80}");
    return button;
}

Button<GasButton>("Gas", 480, 20);
Button<BrakeButton>("Brake", 390, 20);
Button<ReverseButton>("Reverse", 300, 20);
var nitro = Button<NitroButton>("Nitro", 480, 110);
nitro.Exhaust = exhaust;
nitro.MyExplosion = explosion;
Button<FlipButton>("Flip", 20, 20);
var switchView = Button<SwitchViewButton>("SwitchView", 20, 380);
switchView.MainCamera = cameras;
switchView.CamFreeViewScriptCar = freeView;
Console.WriteLine("Wheel: x 580 to 780, y 20 to 220");

string line;
while ((line = Console.ReadLine()) != null)
{
    // A touch's finger id is its place on the line, so a held finger must keep its place. Phases
    // ignore case, as in "50,50,began".
    Input.touches = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select((touch, i) =>
    {
        var parts = touch.Split(',');
        return new Touch
        {
            position = new Vector2(float.Parse(parts[0]), float.Parse(parts[1])),
            phase = Enum.Parse<TouchPhase>(parts[2], true),
            fingerId = i,
        };
    }).ToArray();
    Host.Frame();
    var body = car.rigidbody;
    // This is speed along the heading, as CarControl computes it, so it is negative in reverse.
    var speed = Vector3.Dot(body.velocity, car.transform.TransformDirection(Vector3.forward));
    Console.WriteLine($"speed {speed:F2} position {car.transform.position} heading {car.transform.localEulerAngles.y:F1}"
        + $" wheel {CarSteeringWheel.GetAngle():F1} view {views.First(v => v.activeSelf).name}");
}
