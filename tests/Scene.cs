using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a new scene on an 800 by 480 screen at 60 frames a second.</summary>
public abstract class Scene
{
    protected Scene()
    {
        Host.Clear();
        Screen.SetResolution(800, 480);
        Time.deltaTime = 1f / 60;
        CarMain.CarEngine = CarMain.BrakeHand = CarMain.ReverseGear = CarMain.SteerLR = CarControl.steerMax = 0;
        Application.loadedLevelName = Application.openedURL = null;
    }

    protected static void Frames(int count, params Touch[] touches)
    {
        Input.touches = touches;
        for (var i = 0; i < count; i++)
        {
            Host.Frame();
        }
    }

    protected static Touch Touch(float x, float y, TouchPhase phase, int finger = 0) =>
        new Touch { position = new Vector2(x, y), phase = phase, fingerId = finger };

    /// <summary>A button over the screen's bottom-left 100 by 100 pixels, with a blank texture in each slot.</summary>
    protected static T Button<T>() where T : MonoBehaviour => (T)Button(typeof(T));

    protected static Component Button(System.Type type)
    {
        var button = new GameObject(type.Name).AddComponent(type);
        button.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
        foreach (var field in TextureFields(button))
        {
            field.SetValue(button, new Texture2D(1, 1));
        }

        return button;
    }

    /// <summary>The texture in the button's slot index, in the order its file declares them.</summary>
    protected static Texture Slot(Component button, int index) => (Texture)TextureFields(button)[index].GetValue(button);

    private static System.Reflection.FieldInfo[] TextureFields(Component button) =>
        button.GetType().GetFields().Where(f => f.FieldType == typeof(Texture2D)).ToArray();

    protected static GameObject Inactive(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }
}
