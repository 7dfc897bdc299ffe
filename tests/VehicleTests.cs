/*
 * Checks entering and leaving vehicles. The tests send trigger messages by hand, tap the enter
 * button, and toggle objects whose OnEnable and OnDisable move the player. Vehicle fills a
 * script's GameObject fields by reflection. Then AssertInVehicle checks three things: every
 * field's active state has flipped, the player is off, and the player stands at the seat.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class VehicleTests : Scene
{
    private readonly GameObject player;

    public VehicleTests()
    {
        // The tag is what the trigger scripts test for. Objects with any other tag must be
        // ignored.
        player = new GameObject("Player") { tag = "Player" };
    }

    [Fact]
    public void EnterPromptShowsWhileThePlayerIsInTheTrigger()
    {
        var trigger = new GameObject("Trigger").AddComponent<CarEnterTrigger>();
        trigger.VehicleEnterScript = Inactive("Enter");
        // The player gets its Collider here, and the trigger gets it as the message's one
        // argument.
        trigger.gameObject.SendMessage("OnTriggerEnter", player.AddComponent<Collider>());
        Assert.True(trigger.VehicleEnterScript.activeSelf);
        trigger.gameObject.SendMessage("OnTriggerExit", player.GetComponent<Collider>());
        Assert.False(trigger.VehicleEnterScript.activeSelf);
    }

    [Fact]
    public void EnterPromptIgnoresObjectsNotTaggedPlayer()
    {
        var trigger = new GameObject("Trigger").AddComponent<CarEnterTrigger>();
        trigger.VehicleEnterScript = Inactive("Enter");
        var other = new GameObject("Rock").AddComponent<Collider>();
        trigger.gameObject.SendMessage("OnTriggerEnter", other);
        Assert.False(trigger.VehicleEnterScript.activeSelf);
        // The prompt is switched on by hand so the check can show that an untagged object's exit
        // leaves it on.
        trigger.VehicleEnterScript.SetActive(true);
        trigger.gameObject.SendMessage("OnTriggerExit", other);
        Assert.True(trigger.VehicleEnterScript.activeSelf);
    }

    /// <summary>
    /// Only these field names start on. Entering should turn them off and every other GameObject
    /// field on.
    /// </summary>
    private static readonly string[] onFoot = { "FpsControls", "EnterVehicleButton" };

    /// <summary>Wires each GameObject field to a new object, on for those used on foot, off for the rest.</summary>
    private T Vehicle<T>() where T : MonoBehaviour
    {
        var script = new GameObject("EnterButton").AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            var gameObject = new GameObject(field.Name);
            // SetActive sends OnEnable or OnDisable to the new object only when its state changes.
            gameObject.SetActive(onFoot.Contains(field.Name));
            field.SetValue(script, gameObject);
        }

        // GetField returns null for a missing name, so these lines throw if T has no MyPlayer or
        // VehicleEnter field.
        typeof(T).GetField("MyPlayer").SetValue(script, player.transform);
        var seat = new GameObject("Seat").transform;
        seat.position = new Vector3(5, 0, 5);
        typeof(T).GetField("VehicleEnter").SetValue(script, seat);
        return script;
    }

    private void AssertInVehicle(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            // Each field must now show the opposite of its starting state.
            Assert.Equal(!onFoot.Contains(field.Name), ((GameObject)field.GetValue(script)).activeSelf);
        }

        Assert.False(player.activeSelf);
        // (5, 0, 5) is the seat's position set in Vehicle.
        Assert.Equal(new Vector3(5, 0, 5), player.transform.position);
    }

    [Fact]
    public void EnterVehicleButtonPutsThePlayerInTheCar()
    {
        var car = Vehicle<VehicleEnterCar>();
        Frames(1);
        Assert.Equal("Enter Vehicle", Assert.Single(GUI.drawn).text);
        // In GUI coordinates this touch is at (400, 260).
        Frames(1, Touch(400, 220, TouchPhase.Began));
        AssertInVehicle(car);
        Assert.Same(car.VehicleEnter, player.transform.parent);
    }

    [Fact]
    public void EnterVehicleButtonPutsThePlayerInTheBusAndRemovesTheBusHolder()
    {
        var bus = Vehicle<VehicleEnterBus>();
        new GameObject("Holder") { tag = "BusHolder" };
        Frames(1, Touch(300, 380, TouchPhase.Began));
        AssertInVehicle(bus);
        // FindWithTag skips inactive objects, so null shows the holder was removed or switched
        // off.
        Assert.Null(GameObject.FindWithTag("BusHolder"));
    }

    [Fact]
    public void LeavingMovesThePlayerToTheExitWhenEnabledOrDisabled()
    {
        // AddComponent on an inactive object sends no OnEnable. The first one comes from
        // SetActive(true) below.
        var leave = Inactive("Leave").AddComponent<MovePlayerCar>();
        leave.MyPlayer = player.transform;
        leave.VehicleExit = new GameObject("Exit").transform;
        leave.VehicleExit.position = new Vector3(7, 0, 7);
        leave.gameObject.SetActive(true);
        Assert.Equal(leave.VehicleExit.position, player.transform.position);
        // The player is moved away first, so a move back to the exit can only come from OnDisable.
        player.transform.position = Vector3.zero;
        leave.gameObject.SetActive(false);
        Assert.Equal(leave.VehicleExit.position, player.transform.position);
    }

    [Fact]
    public void MapButtonsShowOnEnableAndDisable()
    {
        var map = Inactive("Map").AddComponent<OnEnableDo>();
        map.MapOffButton = Inactive("MapOff");
        map.MapOnButton = Inactive("MapOn");
        map.gameObject.SetActive(true);
        Assert.Equal((true, false), (map.MapOffButton.activeSelf, map.MapOnButton.activeSelf));
        map.gameObject.SetActive(false);
        // Only MapOnButton is checked after disabling. MapOffButton's state is left unasserted.
        Assert.True(map.MapOnButton.activeSelf);
    }
}
