/*
 * Draws an enter button that switches from on foot to driving the car. It shows the car, vehicle
 * camera, exit button and driver, and hides the player, on-foot controls and enter button. It then
 * parents the player to VehicleEnter and moves it there, so the hidden player travels with the
 * car.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class VehicleEnterCar : MonoBehaviour
{
    public Transform MyPlayer;

    public GameObject MyVehicleCamera;

    public GameObject FpsControls;

    public string EnterVehicleText = "Enter Vehicle";

    public GameObject EnterVehicleButton;

    public GameObject ExitVehicleButton;

    public GameObject Driver;

    public GameObject MainCarObject;

    public Transform VehicleEnter;

    public virtual void OnGUI()
    {
        // The sizes are integer fractions of the screen. At 1280x720 the button sits at x 640 - 71
        // = 569, y 360, and is 213 wide and 102 high.
        if (GUI.Button(
                new Rect(
                    (Screen.width / 2) - (Screen.width / 18),
                    Screen.height / 2,
                    Screen.width / 6,
                    Screen.height / 7),
                EnterVehicleText))
        {
            MainCarObject.gameObject.SetActive(true);
            MyPlayer.gameObject.SetActive(false);
            FpsControls.gameObject.SetActive(false);
            MyVehicleCamera.gameObject.SetActive(true);
            EnterVehicleButton.gameObject.SetActive(false);
            ExitVehicleButton.gameObject.SetActive(true);
            Driver.gameObject.SetActive(true);
            // The position below is world space, so it lands on VehicleEnter whether it is set
            // before or after parenting. Parenting keeps it there as the car moves.
            MyPlayer.transform.parent = VehicleEnter.transform;
            MyPlayer.transform.position = VehicleEnter.position;
        }
    }

    public virtual void Main()
    {
    }
}
