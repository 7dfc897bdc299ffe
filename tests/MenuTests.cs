/*
 * Checks the menu and store scripts by touching them and reading back three things: what
 * Application recorded, what GUI drew and which texture slot each button shows. Slot reads a
 * button's Texture2D fields in declared order, so slot 0 and slot 1 are whatever the script lists
 * first and second.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void StartGameLoadsTheLevelOnlyFromATouchOverIt()
    {
        var start = Button<StartGameButton>();
        start.SceneOne = "Level";
        // The touch misses the button, so no level loads, but the button still switches to its
        // unpressed image.
        Frames(1, Touch(500, 50, TouchPhase.Began));
        Assert.Null(Application.loadedLevelName);
        Assert.Same(start.AimNot, start.guiTexture.texture);
        Frames(1, Touch(50, 50, TouchPhase.Began));
        Assert.Equal("Level", Application.loadedLevelName);
        Assert.Same(start.AimTexture, start.guiTexture.texture);
    }

    [Fact]
    public void DeadMenuShowsTheTitleAndItsButtonLoadsTheLevel()
    {
        var menu = new GameObject("Menu").AddComponent<DeadMenu>();
        menu.SceneOne = "Level";
        Frames(1);
        Assert.Equal(
            new[] { (new Rect(350, 10, 100, 100), "YOU ARE DEAD"), (new Rect(600, 280, 200, 80), "Level One") },
            GUI.drawn.Select(d => (d.rect, d.text)));
        Assert.Null(Application.loadedLevelName);
        Frames(1, Touch(700, 180, TouchPhase.Began));
        Assert.Equal("Level", Application.loadedLevelName);
    }

    [Fact]
    public void MissionShowsItsDetailsAtTheTop()
    {
        var mission = new GameObject("Mission").AddComponent<Mission1>();
        Frames(1);
        var drawn = Assert.Single(GUI.drawn);
        // Mission1 draws its Details text as its only element.
        Assert.Equal((new Rect(350, 10, 100, 100), mission.Details), (drawn.rect, drawn.text));
    }

    // pressed: the texture slot that shows in the frame the page opens.
    [Theory]
    [InlineData(typeof(RateButton), 0)]
    [InlineData(typeof(UpgradeButton), 0)]
    [InlineData(typeof(PromotionButton), 1)]
    public void StorePageOpensOncePerTouch(Type type, int pressed)
    {
        var button = Button(type);
        Frames(1, Touch(50, 50, TouchPhase.Began));
        Assert.StartsWith("https://", Application.openedURL);
        // The slot shown while pressed differs by script, hence the pressed argument.
        Assert.Same(Slot(button, pressed), button.guiTexture.texture);
        Application.openedURL = null;
        Frames(1, Touch(50, 50, TouchPhase.Stationary));
        Assert.Null(Application.openedURL);
        Assert.Same(Slot(button, 1 - pressed), button.guiTexture.texture);
    }

    [Theory]
    [InlineData(typeof(DriveButton))]
    [InlineData(typeof(BrakingButton))]
    [InlineData(typeof(ReversingButton))]
    [InlineData(typeof(SteerLeftButton))]
    [InlineData(typeof(SteerRightButton))]
    [InlineData(typeof(MoreGamesButton))]
    [InlineData(typeof(PauseButton))]
    public void PressedImageShowsWhileATouchBeginsOverIt(Type type)
    {
        var button = Button(type);
        Frames(1, Touch(50, 50, TouchPhase.Began));
        // Slot 0 shows while a touch begins on the button. A touch that begins off it brings back
        // slot 1.
        Assert.Same(Slot(button, 0), button.guiTexture.texture);
        Frames(1, Touch(500, 50, TouchPhase.Began));
        Assert.Same(Slot(button, 1), button.guiTexture.texture);
    }
}
