/*
 * Exercises level play after Play.Level has clicked the menu's first button and waited a second.
 * Covered are claymore spaces, pause, explosion effects, ambient smoke, gun aim and dynamite
 * speed. Most cases put prefabs onto the field with Field.Put, advance the session with wait,
 * click, hold and mouse commands, then count clones by name or read transforms and component
 * fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ClaymorePauseAndEffectTests
{
    [Fact]
    public void TheClaymoreButtonTogglesTheSpacesAndASpacePlacesAMine()
    {
        var play = Play.Level(("claymore", 2));
        Assert.Null(GameObject.Find("bg (3)"));
        // With two claymores saved, the button reveals space bg (3); placing a mine there lowers
        // the saved count to 1, and the next toggle is expected to hide bg (3) and offer bg (4).
        play.Do("click claymoreBombbtn(Clone)");
        Assert.NotNull(GameObject.Find("bg (3)"));
        play.Do("click bg (3)", "wait 0.1");
        var mine = GameObject.Find("claymoreBomb(Clone)");
        Assert.Equal(new Vector3(-1, 1.3f, 0), mine.transform.position);
        Assert.Equal(0.26f, mine.transform.localScale.x);
        Assert.Equal(1, PlayerPrefs.GetInt("claymore"));
        Assert.Null(GameObject.Find("bg (4)"));
        play.Do("click claymoreBombbtn(Clone)", "wait 0.1");
        Assert.Null(GameObject.Find("bg (3)"));
        Assert.NotNull(GameObject.Find("bg (4)"));
    }

    [Fact]
    public void WithNoClaymoreLeftASpacePlacesNoMine()
    {
        // No claymore is saved, so the count is zero and neither a mine nor the space is found
        // afterwards.
        Play.Level().Do("click claymoreBombbtn(Clone)", "click bg (3)", "wait 0.1");
        Assert.Null(GameObject.Find("claymoreBomb(Clone)"));
        Assert.Null(GameObject.Find("bg (3)"));
    }

    [Fact]
    public void AnEnemyTouchingTheMineExplodesIt()
    {
        var play = Play.Level(("claymore", 1)).Do("click claymoreBombbtn(Clone)", "click bg (6)", "wait 0.1");
        // Aliens move toward smaller x, as the pause case checks, so one put at x 2.5 on the
        // mines' row y 1.3 is expected to reach the mine on bg (6) within the one-second wait.
        Field.Put(Field.Spawner.aliens, 2.5f, 1.3f);
        play.Do("wait 1");
        Assert.Null(GameObject.Find("claymoreBomb(Clone)"));
        Assert.True(Play.Count("explo(Clone)") > 0);
    }

    [Fact]
    public void PauseFreezesTimeAndShowsPlayWhichResumes()
    {
        var play = Play.Level();
        var walker = Field.Put(Field.Spawner.aliens, 5, 3);
        play.Do("click pause(Clone)", "wait 0.1");
        // The position is read once the pause has taken effect, so any later change would mean the
        // walker moved while Time.timeScale is 0.
        float x = walker.transform.position.x;
        play.Do("wait 2");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(x, walker.transform.position.x);
        Assert.Null(GameObject.Find("pause(Clone)"));
        play.Do("click play(Clone)", "wait 1");
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(GameObject.Find("pause(Clone)"));
        Assert.True(walker.transform.position.x < x);
    }

    [Fact]
    public void AnExplosionMakesSmokeFlashesAndOneSoundAFlashThenAllRemoveThemselves()
    {
        var play = Play.Level();
        Field.Put(GameObject.Find("dinamite").GetComponent<localdinamite>().explosao, 0, 5);
        play.Do("wait 0.1");
        int flashes = Play.Count("explo(Clone)");
        // Each count is a range because one explosion may spawn a varying number of pieces; only
        // the sound count must match the flash count exactly.
        Assert.InRange(flashes, 5, 9);
        Assert.InRange(Play.Count("fumaca(Clone)"), 4, 7);
        Assert.InRange(Play.Count("particleLaranja(Clone)"), 5, 6);
        Assert.Equal(flashes, Play.Count("explosionAudio(Clone)"));
        play.Do("wait 2");
        // The orange particles are left out of this sum, so only flashes, smoke and sounds must
        // have removed themselves within two seconds.
        Assert.Equal(0, Play.Count("explo(Clone)") + Play.Count("fumaca(Clone)") + Play.Count("explosionAudio(Clone)"));
    }

    [Fact]
    public void SmokePuffsAndBushesComeAndThePuffsGo()
    {
        var play = Play.Level();
        Assert.True(Play.Count("bolafumaca(Clone)") >= 8);
        Assert.Equal(1, Play.Count("fumaca1(Clone)"));
        play.Do("wait 2");
        Assert.Equal(0, Play.Count("bolafumaca(Clone)") + Play.Count("fumaca1(Clone)"));
        Assert.Equal(1, Play.Count("fumaca1r(Clone)"));
        // With the one-second wait in Play.Level and the two seconds above, this ends about 31
        // seconds after the level button, by which time fumaca1r is gone and bushes exist.
        play.Do("wait 28");
        Assert.Equal(0, Play.Count("fumaca1r(Clone)"));
        Assert.True(Play.Count("arbusto(Clone)") > 0);
    }

    [Fact]
    public void ShootingAimsAndFlashesTheGunAndTheAimResetsWhenTheTargetIsGone()
    {
        var play = Play.Level();
        var target = Field.Put(Field.Spawner.aliensVoadores, 0, 8);
        // The hold command shoots at the named clone for 0.04 s, long enough for the gun to turn
        // between 20 and 60 degrees and show a muzzle flash.
        play.Do("wait 0.1", "hold alienFly(Clone) 0.04");
        Assert.InRange(GameObject.Find("pistola").transform.eulerAngles.z, 20, 60);
        Assert.True(Play.Count("fireobj(Clone)") > 0);
        UnityEngine.Object.Destroy(target);
        play.Do("wait 0.2");
        Assert.Equal(0, Play.Count("fireobj(Clone)"));
        Assert.False(Play.Get<fire>("fire").fireTrue);
        // Once the target is destroyed the flash is removed, fireTrue is cleared and the gun's
        // angle returns to exactly 0.
        Assert.Equal(0, GameObject.Find("pistola").transform.eulerAngles.z);
    }

    [Fact]
    public void TheDynamiteSpeedFollowsTheMouseBandAndDistanceIsToThePlayer()
    {
        var play = Play.Level().Do("mouse 400 300", "wait 0.02");
        var dynamite = Play.Get<dinamite>("dinamite");
        // Mouse x 400 gives speed 1, while 1000 and 100 on either side both give 7, so the speed
        // depends on which band the pointer is in.
        Assert.Equal(1, dynamite.velocidade);
        play.Do("mouse 1000 300", "wait 0.02");
        Assert.Equal(7, dynamite.velocidade);
        play.Do("mouse 100 300", "wait 0.02");
        Assert.Equal(7, dynamite.velocidade);
        float expected = Vector3.Distance(GameObject.Find("Player").transform.position, dynamite.transform.position);
        // Precision 1 compares both distances rounded to one decimal place.
        Assert.Equal(expected, Play.Get<distance>("dinamite").dist, 1);
    }
}
