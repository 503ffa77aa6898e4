/*
 * Drives the example Program through Play, which feeds it input lines and splits its printout into
 * one entry per frame. Each test scripts drags and clicks by naming what lies under the mouse,
 * then checks chosen frames. Entry 0 is the idle frame Play puts in front, so entry n follows the
 * nth scripted line.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests {
    const string Open = "Lid 0 down\nLid 5 down\nLid 9 down\nLid 9\n", Strike = "FlintWheel 9 down\nFlintWheel 0 down\n";

    static string[] Play(string lines, bool bottomCaseOpen = false) {
        // Both flags are static and outlive a run. A run that ends in Quit leaves quitting true,
        // which would stop the next run at once.
        Application.quitting = false;
        Status.IsBottomCaseOpen = bottomCaseOpen;
        StringWriter output = new();
        Program.Run(new StringReader("none 0\n" + lines), output);
        return output.ToString().Split('\n');
    }

    [Fact]
    public void LidOpensAndShutsOnDragUpOnly() {
        string[] s = Play(Open + Open);
        Assert.StartsWith("lid open 7 zippo_open", s[2]);
        Assert.StartsWith("lid shut 21 zippo_close", s[6]);
        Assert.StartsWith("lid shut 0 none", Play("none 9\nLid 9 down\nLid 0 down")[3]);
        Assert.StartsWith("lid shut 0 none", Play(Open, true)[2]);
    }

    [Fact]
    public void StrikeGivesSparksForAFifthOfASecondAndAFlameWhileLidIsOpen() {
        // Sparks show from entry 6 through entry 17: twelve frames, or a fifth of a second at 1/60
        // s each.
        string[] s = Play(Open + Strike + new string('.', 12).Replace(".", "none 0\n") + Open);
        Assert.Contains("sparks on | fire on | light 10", s[6]);
        Assert.Contains("sparks on", s[17]);
        Assert.Contains("sparks off | fire on | light 10", s[18]);
        Assert.Contains("fire off | light 0", s[20]);
        Assert.Contains("sparks on | fire off | light 0", Play(Strike)[2]);
        Assert.Contains("sparks off", Play("FlintWheel 0 down\nFlintWheel 9 down")[2]);
    }

    [Theory]
    [InlineData("Up", "0.0 0.3")]
    [InlineData("Down", "0.0 -0.3")]
    [InlineData("Left", "0.3 0.0")]
    [InlineData("Right", "-0.3 0.0")]
    public void HeldButtonTurnsTheViewUntilLetGo(string button, string camera) =>
        Assert.EndsWith($"camera {camera} -10.0", Play($"{button} 0 down\n{button} 0 down\n{button} 0\nnone 0 down\nnone 0 down")[5]);

    [Fact]
    public void ResetBuildsTheStageAgainAndQuitEndsTheRun() {
        // Reset is released at entry 4, so its reload shows at entry 5. Quit stops the run before
        // "none 9" is read, which leaves seven entries plus the empty one after the last newline.
        string[] s = Play("Up 0 down\nUp 0 down\nLid 9 down\nReset 9\nQuit 9 down\nQuit 9\nnone 9");
        Assert.StartsWith("lid shut 0 none", s[5]);
        Assert.EndsWith("camera 0.0 0.0 -10.0", s[5]);
        Assert.Equal(8, s.Length);
    }

    [Fact]
    public void CamFollowsLidAndLighterFacesCamera() =>
        Assert.StartsWith("lid open 14 zippo_open | cam 14 | zippo 180", Play(Open)[3]);

    [Fact]
    public void DragOnNothingChangesNothing() {
        string[] s = Play("none 9 down\nnone 0 down\nnone 0");
        Assert.Equal(s[0], s[2]);
        Assert.Equal(s[0], s[3]);
    }
}
