using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What the scripts do, played as commands through the example.</summary>
public class ScriptTests
{
    public ScriptTests()
    {
        // This runs before each test, since xUnit makes a new instance for each one. Loading a
        // scene destroys every object the last test left, and coroutines still waiting on those
        // objects end without running.
        SceneManager.LoadScene("Test");
        // Static fields keep their values across scene loads, so these flags are cleared by hand.
        SkipFinalImage9.Kuzya = SkipFinalImage9.Shniuk = SkipFinalImage15.MP = false;
        // Plays commands through Program.Play and checks the scene report it prints: the scene
        // name, then for each object its tag, shown or hidden, position, and any velocity, text or
        // sounds playing. The constructor gives each test an empty scene named Test, with the
        // flags and the held key reset. Engine state is static and shared by every test, so the
        // assembly attribute stops tests from running in parallel.
        Host.Release(KeyCode.LeftShift);
    }

    /// <summary>Plays the commands; returns what the last one printed.</summary>
    static string Play(params string[] commands)
    {
        var printed = "";
        foreach (var command in commands) printed = Program.Play(command);
        return printed;
    }

    static GameObject Find(string name) =>
        SceneManager.GetActiveScene().GetRootGameObjects().First(o => o.name == name);

    /// <summary>
    /// Loading a scene destroys every object, so the exact match also shows that the SoundControler
    /// placed first is gone.
    /// </summary>
    [Theory]
    [InlineData("SkipFinalImage2", "Polyana")]
    [InlineData("SkipFinalImage3", "Pryatki")]
    [InlineData("SkipFinalImage4", "ShniukHouse")]
    [InlineData("SkipFinalImage5", "ShniukPobeg")]
    [InlineData("SkipFinalImage6", "FourthScene")]
    [InlineData("SkipFinalImage7", "KuzyaPobeg")]
    [InlineData("SkipFinalImage8", "FifthScene")]
    [InlineData("SkipFinalImage16", "SixthScene")]
    [InlineData("SkipFinalImage19", "BadDream")]
    [InlineData("SkipFinalImage21", "GoodFight")]
    [InlineData("SkipFinalImage23", "Bomb")]
    public void ClickOnPictureLoadsNextScene(string script, string scene) =>
        Assert.Equal($"scene: {scene}\n", Play("add SoundControler", $"click {script}"));

    [Theory]
    [InlineData("SkipFinalImage20", "a", "BadFin")]
    [InlineData("TakePaper", "a", "Paper")]
    [InlineData("SkipFinalImage22", "Tolpa", "Zamok")]
    [InlineData("Tolpa", "Bug", "GoodFight")]
    [InlineData("Shniuk", "y", "ShniukChoice")]
    public void WalkingIntoPlaceLoadsNextScene(string script, string tag, string scene)
    {
        // A body with that tag enters the script's trigger, and the exact match means the new
        // scene holds no objects.
        Assert.Equal($"scene: {scene}\n", Play($"enter {script} {tag}"));
        Assert.False(SkipFinalImage9.Shniuk);
    }

    [Theory]
    [InlineData("SkipFinalImage22", "Bug")]
    [InlineData("Tolpa", "Tolpa")]
    [InlineData("Shniuk", "a")]
    public void WrongTagChangesNothing(string script, string tag)
    {
        // StartsWith is used because the placed script and the body stay listed under the
        // unchanged scene.
        Assert.StartsWith("scene: Test\n", Play($"enter {script} {tag}"));
        Assert.False(SkipFinalImage9.Shniuk);
    }

    [Fact]
    public void ShniukFoundInHidingPlace()
    {
        Assert.Equal("scene: ShniukHide\n", Play("enter Shniuk x"));
        Assert.True(SkipFinalImage9.Shniuk);
    }

    [Theory]
    [InlineData(true, false, "CatchKuzya")]
    [InlineData(false, true, "CatchShniuk")]
    [InlineData(true, true, "LuntikHouse1")]
    [InlineData(false, false, "MP")]
    public void FinalPicturePicksSceneByWhoWasFound(bool kuzya, bool shniuk, string scene) =>
        Assert.Equal($"scene: {scene}\n",
            Play($"add SkipFinalImage9 Kuzya={kuzya} Shniuk={shniuk}", "click SkipFinalImage9"));

    [Fact]
    public void MpRoute()
    {
        // With the flag up, SkipFinalImage18 leads to SixthScene and lowers the flag, after which
        // SkipFinalImage17 leads to CatchGusenici.
        SkipFinalImage15.MP = true;
        Assert.Equal("scene: SixthScene\n", Play("click SkipFinalImage18"));
        Assert.False(SkipFinalImage15.MP);
        Assert.Equal("scene: CatchGusenici\n", Play("click SkipFinalImage17"));

        Assert.Contains("TimeOut2 Untagged shown (0.00, 0.00, 0.00) text 30\n", Play("add TimeOut2"));
        // At this point 0.6 s of the 30 are left and show as 1, and the flag stays down until time
        // runs out.
        Assert.Contains("text 1\n", Play("wait 29.4"));
        Assert.False(SkipFinalImage15.MP);
        Assert.Equal("scene: MPHide\n", Play("wait 0.6"));
        Assert.True(SkipFinalImage15.MP);
        Assert.Equal("scene: SixthScene\n", Play("click SkipFinalImage17"));
    }

    [Fact]
    public void CountdownOfSixtySeconds()
    {
        Assert.Contains("TimeOut Untagged shown (0.00, 0.00, 0.00) text 60\n", Play("add TimeOut"));
        // With 59.4 s left the text shows 59. After 59.6 s in all, 0.4 s is left and shows 0, and
        // the scene changes only at the full 60 s.
        Assert.Contains("text 59\n", Play("wait 0.6"));
        Assert.Contains("text 0\n", Play("wait 59"));
        Assert.Equal("scene: KuzyaKill\n", Play("wait 0.4"));
    }

    [Fact]
    public void ScareShowsOnceAndPlays()
    {
        Assert.Contains("open Untagged hidden", Play("add Screamer"));
        var shown = Play("hit Screamer");
        Assert.Contains("Screamer Untagged hidden (0.00, 0.00, 0.00) playing _Screamer\n", shown);
        Assert.Contains("open Untagged shown", shown);

        Find("open").SetActive(false);
        // After the first hit, Screamer's own object is hidden, and SendMessage skips inactive
        // objects. So this hit reaches no script, and open stays as it was set.
        Assert.Contains("open Untagged hidden", Play("hit Screamer"));
    }

    [Fact]
    public void ShootingWithReloadLock()
    {
        Play("add Strelba", "press LeftShift");
        // The prefab's Shoot script is copied into the clone by Instantiate, and the clone is made
        // at the origin.
        var fired = Play("wait 0.1");
        Assert.Contains("Strelba Untagged shown (0.00, 0.00, 0.00) playing Shoot\n", fired);
        Assert.Contains("Pulya(Clone) Untagged shown (0.00, 0.00, 0.00)\n", fired);

        Assert.Equal(0, CountBullets(Play("wait 0.2")));
        var locked = Play("wait 2.6");
        Assert.Equal(0, CountBullets(locked));
        Assert.DoesNotContain("Reload", locked);

        // By 3.1 s the lock is over: a second bullet is out and Reload has played. This
        // AudioSource never stops, so Shoot still shows as playing.
        var reloaded = Play("wait 0.2");
        Assert.Contains("playing Shoot Reload\n", reloaded);
        Assert.Equal(1, CountBullets(reloaded));

        Assert.Equal(0, CountBullets(Play("release LeftShift", "wait 3.5")));
    }

    /// <summary>
    /// This counts clones only, because Host.Prefab keeps the Pulya prefab out of the scene. For
    /// example, two matches split the text into three pieces.
    /// </summary>
    static int CountBullets(string printed) => printed.Split("Pulya(Clone)").Length - 1;

    [Fact]
    public void ThrownWeaponPushedOnceThenRemoved()
    {
        Assert.Contains("Weapon Untagged shown (0.00, 0.00, 0.00) velocity (-5.00, 0.00)\n", Play("add Weapon"));
        Assert.Contains("Weapon Untagged shown (-5.00, 0.00, 0.00) velocity (-5.00, 0.00)\n", Play("wait 1"));
        Assert.DoesNotContain("Weapon", Play("wait 4"));

        // The old weapon is gone, so Place makes a new one and sets these fields before it wakes:
        // the push turns right and has size 3.
        Assert.Contains("velocity (3.00, 0.00)\n", Play("add Weapon Direction=true Force=3"));
    }

    [Fact]
    public void ThrownWeaponMovesUntilBug()
    {
        Assert.Contains("velocity (7.00, 0.00)\n", Play("add Weapon2"));
        Find("Weapon2").GetComponent<Rigidbody2D>().velocity = new Vector2(0, 2);
        // x is back to 7 while y keeps the 2 set by hand, so the script drives only the horizontal
        // speed.
        Assert.Contains("velocity (7.00, 2.00)\n", Play("wait 1"));
        Assert.Contains("Weapon2", Play("enter Weapon2 a"));
        Assert.DoesNotContain("Weapon2", Play("enter Weapon2 Bug"));

        Play("add Weapon2 DestroyTime=1");
        Assert.DoesNotContain("Weapon2", Play("wait 1"));
    }

    [Fact]
    public void TrapRemovesWhatItGuardsForY()
    {
        Assert.Contains("ToDestroy", Play("enter Trap x"));
        Assert.DoesNotContain("ToDestroy", Play("enter Trap y"));
    }

    [Fact]
    public void PictureSwap()
    {
        Assert.Contains("ImageOn Untagged hidden", Play("add SkipImage"));
        var swapped = Play("click SkipImage");
        Assert.Contains("ImageOff Untagged hidden", swapped);
        Assert.Contains("ImageOn Untagged shown", swapped);
    }

    [Fact]
    public void HintShownForTwoSeconds()
    {
        Assert.Contains("sign Untagged shown", Play("click Tactic"));
        Assert.Contains("sign Untagged shown", Play("wait 1.9"));
        Assert.Contains("sign Untagged hidden", Play("wait 0.1"));
        // The two seconds count from the latest click: this point is 2.9 s after the first click
        // but only 1.9 s after the second.
        Assert.Contains("sign Untagged shown", Play("click Tactic", "wait 1", "click Tactic", "wait 1.9"));
    }

    [Fact]
    public void SoundButtonPlays() =>
        Assert.Contains("SoundControler Untagged shown (0.00, 0.00, 0.00) playing sound\n", Play("click SoundControler"));

    [Fact]
    public void CutterThenExploid()
    {
        var cut = Play("add Zelen PointX=1 PointY=2", "click Zelen");
        Assert.Contains("Cutter(Clone) Untagged shown (1.00, 2.00, -10.00)\n", cut);
        Assert.StartsWith("scene: Test\n", Play("wait 0.2"));
        Assert.Equal("scene: Exploid\n", Play("wait 0.1"));
    }

    [Theory]
    [InlineData("_DelA", "a", "x")]
    [InlineData("_DelX", "x", "y")]
    [InlineData("_DelY", "y", "a")]
    public void ClearingRemovesTaggedObjects(string script, string tag, string other)
    {
        // Place returns the same script object each time, while each enter makes a new body, so
        // two bodies carry the tag and one carries the other.
        Play($"enter {script} {tag}", $"enter {script} {tag}", $"enter {script} {other}");
        var cleared = Play($"click {script}");
        // The trailing space makes the match exact to the tag that follows the name body.
        Assert.DoesNotContain($"body {tag} ", cleared);
        Assert.Contains($"body {other} ", cleared);
        Assert.Equal(cleared, Play($"click {script}"));
    }
}
