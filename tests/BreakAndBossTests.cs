using AppodealAds.Unity.Api;
using UnityEngine;
using Xunit;

public class BreakAndBossTests
{
    static bool Drew(string label) => Engine.Drawing.Exists(d => d.Text == label);

    [Fact]
    public void FreeCoinsPlayTheVideoCreditOneHundredAndComeBackAfterAMinute()
    {
        var play = Play.Level(("gold", 10));
        Field.Until(play, () => Drew("Next Wave"), 75, "alien(Clone)");
        PlayerPrefs.SetInt("gold", 10);
        play.Do("wait 0.1");
        Assert.True(Drew("Free 100 Coin") && Drew("Total Gold:") && Drew("10"));
        play.Do("gui 640 220", "wait 0.1");
        Assert.Equal(110, PlayerPrefs.GetInt("gold"));
        Assert.True(Drew("60 sec for more"));
        Assert.True(Drew("110"));
        Assert.False(Appodeal.BannerShown);
        play.Do("wait 59.5");
        Assert.False(Drew("Free 100 Coin"));
        play.Do("wait 1");
        Assert.True(Drew("Free 100 Coin"));
    }

    [Fact]
    public void NextWaveResumesTheSpawnerOfEitherScene()
    {
        var play = Play.Level();
        Field.Until(play, () => Drew("Next Wave"), 75, "alien(Clone)");
        play.Do("gui 640 610", "wait 0.1");
        Assert.False(Field.Spawner.nextlevel);
        Assert.False(Drew("Next Wave"));
        play = Play.Level(("level", 1));
        Play.Get<spawn2>("spawn2").nextlevel = true;
        play.Do("wait 0.1", "gui 640 610", "wait 0.1");
        Assert.False(Play.Get<spawn2>("spawn2").nextlevel);
        Assert.True(Play.Get<spawn2>("spawn2").tempo > 0);
        play = new Play(640, 480).Do("gui 320 210", "wait 0.1");
        Field.Spawner.nextlevel = true;
        play.Do("wait 0.1", "gui 320 310", "wait 0.1");
        Assert.False(Field.Spawner.nextlevel);
    }

    [Fact]
    public void Back2HidesTheBannerAndLoadsTheMenu()
    {
        Play.Level(("level", 1)).Do("click back2");
        Assert.Equal("menu", Engine.SceneName);
        Assert.False(Appodeal.BannerShown);
    }

    [Fact]
    public void TheBossAlienStompsOutTwoAliensAndDustThenThrowsItsBall()
    {
        var play = Play.Level(("waves", 25));
        Field.Until(play, () => GameObject.Find("alienBoss(Clone)") != null, 1);
        var boss = Play.Get<bossAlien>("alienBoss(Clone)");
        Field.Until(play, () => boss.mode == 1, 25);
        play.Do("wait 0.1");
        Assert.Equal(2, Play.Count("alien(Clone)"));
        Assert.Equal(1, Play.Count("fumaca1(Clone)"));
        Field.Until(play, () => GameObject.Find("ball(Clone)") != null, 25, "alien(Clone)");
        Assert.Equal("bossball", GameObject.Find("ball(Clone)").tag);
    }

    [Fact]
    public void TheBossBallHurtsThePlayerTwentyToThirtyNine()
    {
        var play = Play.Level();
        var ball = Play.Get<spawn>("spawn").boss.GetComponent<bossAlien>().ball;
        Field.Put(ball, -4, 3);
        play.Do("wait 1");
        Assert.InRange(100 - Play.Info.life, 20, 39);
        Assert.Equal(0, Play.Count("ball(Clone)"));
    }

    [Fact]
    public void ABallShotDownFliesBackAndTakes2000To3999FromTheBoss()
    {
        var play = Play.Level(("waves", 25));
        Field.Until(play, () => GameObject.Find("ball(Clone)") != null, 45);
        Field.Empty(play);
        var boss = Play.Get<bossAlien>("alienBoss(Clone)");
        var ball = Play.Get<ballattack>("ball(Clone)");
        Field.Until(play, () => ball.life <= 0, 3, "ball(Clone)");
        play.Do("wait 0.02");
        Assert.Equal("playerball", ball.gameObject.tag);
        Field.Until(play, () => ball == null, 5);
        Assert.InRange(10000 - boss.life, 2000, 3999 + 19 * 10);
    }

    [Fact]
    public void TheBossAlienDiesInFourSecondsOfExplosionsAndPays()
    {
        var play = Play.Level(("waves", 25));
        var boss = Field.Put(Field.Spawner.boss, 4, 5).GetComponent<bossAlien>();
        play.Do("wait 0.1");
        boss.life = 0;
        play.Do("wait 2");
        Assert.True(boss != null && Play.Count("explosao(Clone)") > 0);
        play.Do("wait 2.2");
        Assert.True(boss == null);
        Assert.InRange(Play.Info.gold, 4500, 7999);
        Assert.Equal(Play.Info.gold, PlayerPrefs.GetInt("gold"));
    }

    static Play Level1Boss() => Play.Level(("level", 1), ("waves", 25));

    [Fact]
    public void TheBossShipCyclesItsLightAndSpawnsItsThreeEnemiesOnceACycle()
    {
        var play = Level1Boss();
        Field.Until(play, () => GameObject.Find("nave(Clone)") != null, 1);
        var ship = Play.Get<bossNave>("nave(Clone)");
        Field.Until(play, () => ship.tempoatk >= 4.5f, 20);
        Assert.InRange(ship.transform.position.x - GameObject.FindWithTag("Player").transform.position.x, 9.9f, 10.2f);
        Assert.True(ship.luz.transform.localScale.x > 1);
        Field.Until(play, () => ship.tempoatk >= 7.1f, 3);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { Play.Count("alien(Clone)"), Play.Count("ap(Clone)"), Play.Count("alienFly(Clone)") });
        Assert.Equal(0, Play.Get<spawn2>("spawn2").AlienPerTime);
        Field.Until(play, () => ship.tempoatk < 1, 6);
        Field.Until(play, () => ship.tempoatk >= 7.1f, 8);
        Assert.Equal(2, Play.Count("ap(Clone)"));
    }

    [Fact]
    public void HitsOnTheShipInItsSixToSevenSecondWindowTakeMore()
    {
        var play = Level1Boss();
        var ship = Field.Put(Play.Get<spawn2>("spawn2").boss, 4, 4.5f).GetComponent<bossNave>();
        var bala = ship.bala;
        play.Do("wait 0.1");
        ship.tempoatk = 2;
        Field.Put(bala, 4, 4.5f);
        play.Do("wait 0.06");
        Assert.InRange(10000 - ship.life, 8, 19);
        ship.life = 10000;
        ship.tempoatk = 6.3f;
        Field.Put(bala, 4, 4.5f);
        play.Do("wait 0.06");
        Assert.InRange(10000 - ship.life, 28, 109);
    }

    [Fact]
    public void TheShipDiesInFiveSecondsOfExplosionsAndPays()
    {
        var play = Level1Boss();
        var ship = Field.Put(Play.Get<spawn2>("spawn2").boss, 4, 4.5f).GetComponent<bossNave>();
        play.Do("wait 0.1");
        ship.life = 0;
        play.Do("wait 4.8");
        Assert.True(ship != null && Play.Count("explo(Clone)") > 0);
        play.Do("wait 0.4");
        Assert.True(ship == null);
        Assert.InRange(Play.Info.gold, 5500, 9999);
        Assert.Equal(Play.Info.gold, PlayerPrefs.GetInt("gold"));
    }

    // Wave 25 ends with its boss: the break, then wave 26 saves the level and goes to the menu.
    static void EndLevel(Play play, string boss)
    {
        Field.Until(play, () => GameObject.Find(boss) != null, 1);
        play.Do("wait 7");
        Play.Get<MonoBehaviour>(boss).GetType().GetField("life").SetValue(Play.Get<MonoBehaviour>(boss), 0f);
        Field.Until(play, () => Drew("Next Wave"), 130, "alien(Clone)", "ap(Clone)", "alienFly(Clone)");
        play.Do("gui 640 610", "wait 9");
        Assert.NotEqual("menu", Engine.SceneName);
        play.Do("wait 1.2");
        Assert.Equal("menu", Engine.SceneName);
        Assert.Equal(0, PlayerPrefs.GetInt("waves"));
    }

    [Fact]
    public void AfterTheBossAlienLevel1IsSavedAndContinueAsksForIt()
    {
        var play = Play.Level(("waves", 25));
        EndLevel(play, "alienBoss(Clone)");
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        play.Do("gui 640 370");
        Assert.Equal("level1", Engine.SceneName);
    }

    [Fact]
    public void AfterTheBossShipLevel2IsSavedAndAMissingSceneLeavesTheMenu()
    {
        var play = Level1Boss();
        EndLevel(play, "nave(Clone)");
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        var log = new System.IO.StringWriter();
        Engine.Log = log;
        play.Do("gui 640 370");
        Assert.Equal("menu", Engine.SceneName);
        Assert.Contains("level2", log.ToString());
    }
}
