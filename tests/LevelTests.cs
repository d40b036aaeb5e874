using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    [Fact]
    public void Wave0SpawnsAliensAndItsClearingSavesWave1AndStartsTheBreak()
    {
        var play = Play.Level();
        Assert.Equal("wave 0/25", Play.Get<Text>("wave").text);
        play.Do("wait 7");
        Assert.True(Play.Count("alien(Clone)") > 0);
        Field.Clear(play, 70, "alien(Clone)");
        Assert.Equal(1, PlayerPrefs.GetInt("waves"));
        Assert.True(Field.Spawner.nextlevel);
        Assert.Equal(Play.Info.maxAmmo, Play.Info.ammo);
        Assert.Contains("label \"Next Wave\"", play.Show());
    }

    [Fact]
    public void ASavedWaveResumes()
    {
        Play.Level(("waves", 3));
        Assert.Equal("wave 3/25", Play.Get<Text>("wave").text);
    }

    [Fact]
    public void EnemiesWalkToThePlayerUnderTheirBarsAndDrainItsLife()
    {
        var play = Play.Level();
        var walker = Field.Put(Field.Spawner.aliens, 0, 3);
        Field.Put(Field.Spawner.aliensVoadores, -4, 6);
        play.Do("wait 2");
        Assert.True(walker.transform.position.x < -1);
        Assert.Equal("Canvas", walker.GetComponent<enemy>().hp.transform.parent.name);
        Assert.Equal(100 - 0.8f * 2, Play.Info.life, 1);
    }

    [Fact]
    public void TheArmedAlienStopsAndItsShotsTakeOneOrTwoLife()
    {
        var play = Play.Level();
        var armed = Field.Put(Field.Spawner.alienPistol, 11, 2.6f);
        play.Do("wait 20");
        float gap = armed.transform.position.x - GameObject.FindWithTag("Player").transform.position.x;
        Assert.InRange(gap, 8.9f, 13.1f);
        Assert.True(armed.GetComponent<Animator>().GetBool("attack"));
        Field.Empty(play);
        int hits = 0;
        for (int frame = 0; frame < 100; frame++)
        {
            float before = Play.Info.life;
            play.Do("wait 0.02");
            if (Play.Info.life < before) hits++;
            if (Play.Info.life < before) Assert.InRange(before - Play.Info.life, 1, 2);
        }
        Assert.True(hits > 0, "no shot hurt the player");
    }

    [Fact]
    public void HoldingTheMouseOnAnEnemyShootsItAndAKillPaysSavesAndRemovesIt()
    {
        var play = Play.Level();
        var target = Field.Put(Field.Spawner.aliens, 2, 2.6f);
        var bar = target.GetComponent<enemy>().hp;
        play.Do("wait 0.1", "hold alien(Clone) 0.1");
        Assert.Equal(9, Play.Info.ammo);
        Assert.Equal(1, Play.Count("bala(Clone)"));
        Assert.Same(target.transform, Play.Get<weapon>("head").inimigo);
        play.Do("hold alien(Clone) 4");
        Assert.True(target == null);
        Assert.True(bar == null);
        Assert.InRange(Play.Info.gold, 1, 5);
        Assert.Equal(Play.Info.gold, PlayerPrefs.GetInt("gold"));
    }

    [Fact]
    public void ABulletTakesMinToMaxAttackAndKnocksTheEnemyBack()
    {
        var play = Play.Level();
        var target = Field.Put(Field.Spawner.alienPistol, 2, 2.6f).GetComponent<enemyArmado>();
        play.Do("wait 0.1", "hold ap(Clone) 0.02", "wait 0.2");
        Assert.InRange(50 - target.life, 8, 19);
        Assert.True(target.transform.position.x > 2.05f);
    }

    [Fact]
    public void NoAmmoOrACoolingFiretimeFiresNothing()
    {
        var play = Play.Level();
        Field.Put(Field.Spawner.aliens, 2, 2.6f);
        Play.Info.ammo = 0;
        play.Do("wait 0.1", "hold alien(Clone) 0.02");
        Assert.Equal(0, Play.Count("bala(Clone)"));
        Play.Info.ammo = 5;
        GameObject.FindWithTag("Player").GetComponent<player>().firetime = 0;
        play.Do("hold alien(Clone) 0.02");
        Assert.Equal(0, Play.Count("bala(Clone)"));
    }

    [Fact]
    public void TheShotgunFiresThreePelletsForOneAmmo()
    {
        var play = Play.Level().Do("key 3", "wait 1");
        Field.Put(Field.Spawner.crawlers, 2, 2.6f);
        play.Do("wait 0.1", "hold crawler(Clone) 0.02");
        Assert.Equal(3, Play.Count("bala(Clone)"));
        Assert.Equal(9, Play.Info.ammo);
    }

    [Fact]
    public void TheBazookaFiresThreeMissilesThatExplodeAndHitHarder()
    {
        var play = Play.Level(("bazooka", 1), ("pistola", 1)).Do("click change", "wait 28.5", "click bazookabtn(Clone)", "wait 2");
        Assert.NotNull(GameObject.Find("bazooka"));
        Assert.Equal(3, Play.Info.maxAmmo);
        Field.Empty(play);
        var target = Field.Put(Field.Spawner.aliensVoadores, 0, 2.7f).GetComponent<enemyfly>();
        play.Do("wait 0.1", "hold alienFly(Clone) 0.02");
        Assert.Equal(3, Play.Count("missel(Clone)"));
        play.Do("wait 0.3");
        Assert.True(Play.Count("explosao(Clone)") > 0);
        Assert.True(target == null || 50 - target.life >= 28);
    }

    [Fact]
    public void AKillPaysByKind()
    {
        var play = Play.Level();
        Play.Info.gold = 0;
        var crawler = Field.Put(Field.Spawner.crawlers, 3, 2.6f).GetComponent<crawler>();
        play.Do("wait 0.02");
        crawler.life = -1;
        play.Do("wait 0.1");
        Assert.InRange(Play.Info.gold, 15, 39);
        var flyer = Field.Put(Field.Spawner.aliensVoadores, 3, 6).GetComponent<enemyfly>();
        play.Do("wait 0.02");
        flyer.life = -1;
        play.Do("wait 0.1");
        Assert.InRange(Play.Info.gold, 20, 58);
        var armed = Field.Put(Field.Spawner.alienPistol, 3, 2.6f).GetComponent<enemyArmado>();
        play.Do("wait 0.02");
        armed.life = -1;
        play.Do("wait 0.1");
        Assert.InRange(Play.Info.gold, 30, 77);
        Assert.Equal(Play.Info.gold, PlayerPrefs.GetInt("gold"));
    }

    [Fact]
    public void AmmoRefillsAndTheHudShowsAmmoLifeGoldClaymoresAndWave()
    {
        var play = Play.Level(("gold", 42), ("claymore", 3));
        Play.Info.ammo = 4;
        Play.Info.life = 70;
        play.Do("wait 1.5");
        Assert.Equal(5, Play.Info.ammo);
        var screen = play.Show();
        Assert.Equal(10, Engine.Drawing.Count(d => d.Texture?.name == "bulletbg"));
        Assert.Equal(5, Engine.Drawing.Count(d => d.Texture?.name == "bullet"));
        Assert.Contains("image hp hp fill 0.7", screen);
        Assert.Contains("text goldtxt \"42\" size 44", screen);
        Assert.Contains("text claytxt \"3\" size 44", screen);
        Assert.Contains("text wave \"wave 0/25\" size 40", screen);
        screen = new Play(1080, 720).Do("gui 540 370", "wait 0.1").Show();
        Assert.Equal(10, Engine.Drawing.Count(d => d.Texture?.name == "bulletbg"));
        Assert.Contains("text goldtxt \"0\" size 32", screen);
    }

    [Fact]
    public void LifeZeroLoadsTheMenu()
    {
        var play = Play.Level();
        Play.Info.life = 0;
        play.Do("wait 0.1");
        Assert.Equal("menu", Engine.SceneName);
    }

    [Fact]
    public void ASwitchIconReplacesThePlayerAfterItsCooldown()
    {
        var play = Play.Level(("espingarda", 1), ("pistola", 1)).Do("click changeM", "wait 0.1", "click espingardabtn(Clone)");
        Assert.NotNull(GameObject.Find("Player"));
        Assert.Equal(0.5f, Play.Get<SpriteRenderer>("ballui").color.r);
        play.Do("wait 10", "click espingardabtn(Clone)", "wait 0.1");
        Assert.Null(GameObject.Find("Player"));
        Assert.NotNull(GameObject.Find("playerEspingarda(Clone)"));
        Assert.Equal(5, Play.Info.maxAmmo);
        Assert.Equal(0.5f, Play.Get<SpriteRenderer>("espingardabtn(Clone)").color.r);
    }

    [Fact]
    public void Keys1To3SwitchTheWeapon()
    {
        Play.Level().Do("key 1", "wait 0.1");
        Assert.NotNull(GameObject.Find("playerEspingarda(Clone)"));
        Assert.Null(GameObject.Find("pistola"));
    }

    [Fact]
    public void SlotArrowsStepThroughTheOwnedWeaponsOnly()
    {
        var play = Play.Level(("pistola", 1), ("m16", 1), ("bazooka", 1)).Do("click change", "wait 0.1");
        Assert.Equal(4, Play.Get<slots1>("slot1").idItem);
        Assert.NotNull(GameObject.Find("m16btn(Clone)"));
        Assert.Null(GameObject.Find("pistolabtn(Clone)"));
        play.Do("click change", "wait 0.1", "click change", "wait 0.1");
        Assert.Equal(2, Play.Get<slots1>("slot1").idItem);
        play.Do("click changeM", "wait 0.1");
        Assert.Equal(6, Play.Get<slots1>("slot1").idItem);
    }
}
