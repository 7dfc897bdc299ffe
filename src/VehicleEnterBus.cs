/*
 * Draws an enter button that switches from on foot to driving the bus. It shows the bus, vehicle
 * camera, exit button, driver and beacon, and hides the player, on-foot controls and enter button.
 * It then moves the player to VehicleEnter and destroys the object tagged "BusHolder".
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class VehicleEnterBus : MonoBehaviour
{
    public Transform MyPlayer;

    public GameObject MyVehicleCamera;

    public GameObject FpsControls;

    public string EnterVehicleText = "Enter Vehicle";

    public GameObject EnterVehicleButton;

    public GameObject ExitVehicleButton;

    public GameObject Driver;

    public GameObject BusMainObject;

    public Transform VehicleEnter;

    public GameObject PlayerBeacon;

    public int GuiHeight = 200;

    public int GuiWidth = 200;

    public int Button1Hor = 200;

    public int Button1Ver = 200;

    public virtual void OnGUI()
    {
        // Button1Hor and Button1Ver are offsets left and up from the screen centre. With every
        // default at 200, the button's bottom-right corner lands exactly on the centre.
        if (GUI.Button(
                new Rect(
                    (Screen.width / 2) - Button1Hor,
                    (Screen.height / 2) - Button1Ver,
                    GuiWidth,
                    GuiHeight),
                EnterVehicleText))
        {
            BusMainObject.gameObject.SetActive(true);
            MyPlayer.gameObject.SetActive(false);
            FpsControls.gameObject.SetActive(false);
            MyVehicleCamera.gameObject.SetActive(true);
            EnterVehicleButton.gameObject.SetActive(false);
            ExitVehicleButton.gameObject.SetActive(true);
            Driver.gameObject.SetActive(true);
            PlayerBeacon.gameObject.SetActive(true);
            // The player is already inactive here, so it reappears at this spot when something
            // re-enables it.
            MyPlayer.transform.position = VehicleEnter.position;
            // Only the first object found with that tag is destroyed.
            Destroy(GameObject.FindWithTag("BusHolder"));
        }
    }

    public virtual void Main()
    {
    }
}
