// The scene files' part: one builder a scene, making the objects, names, tags, prefabs, components
// and Inspector values that the scripts look up. Art is blank: a texture or sprite is its name.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the scene builders: Register maps scene names to them, and Engine.LoadScene runs the named
/// one after clearing the old scene.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // level0 and level1 share one builder, and the flag picks the boss, the spawner and
        // level1's back2 sprite.
        Engine.Builders["menu"] = Menu;
        Engine.Builders["shopTest"] = Shop;
        Engine.Builders["level0"] = () => Level(false);
        Engine.Builders["level1"] = () => Level(true);
    }

    // Placed at a world point (or, under the Canvas, a screen pixel), optionally under a parent.
    static GameObject Obj(string name, float x, float y, GameObject parent = null, bool ui = false)
    {
        var o = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
        // The parent is set before the position, so x and y are absolute and not offsets from the
        // parent.
        if (parent != null) o.transform.parent = parent.transform;
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    static GameObject Sprite(string name, float x, float y, GameObject parent = null)
    {
        var o = Obj(name, x, y, parent);
        // The art is a sprite named like its object, which is the name that show prints.
        o.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        return o;
    }

    static Text Label(string name, float x, float y, GameObject parent, string text)
    {
        var t = Obj(name, x, y, parent, true).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Image Picture(string name, float x, float y, GameObject parent)
    {
        var image = Obj(name, x, y, parent, true).AddComponent<Image>();
        image.sprite = new Sprite(name);
        return image;
    }

    /// <summary>
    /// The script rides on a sprite object of the same name, so it is also listed as a sprite.
    /// </summary>
    static T Script<T>(string name, float x, float y, GameObject parent = null) where T : Component, new() =>
        Sprite(name, x, y, parent).AddComponent<T>();

    static GameObject Body(GameObject o, float radius, string tag = null)
    {
        // The radius is what Engine's touch test adds up; the tag stays as it was when none is
        // given.
        o.AddComponent<CircleCollider2D>().radius = radius;
        if (tag != null) o.tag = tag;
        return o;
    }

    // Fills Inspector fields by name, as the scene file does.
    static void Inspector(Component script, params object[] nameValue)
    {
        // Arguments come in name, value pairs; a name with no public field makes GetField return
        // null so the build throws, and a value of the wrong type makes SetValue throw.
        for (int i = 0; i < nameValue.Length; i += 2)
            script.GetType().GetField((string)nameValue[i]).SetValue(script, nameValue[i + 1]);
    }

    /// <summary>
    /// The object stays alive with its references but leaves the scene, so only copies made from it
    /// act and show.
    /// </summary>
    static GameObject Prefab(GameObject o) => Engine.Prefab(o);

    static void MainCamera(float x, float y)
    {
        var cam = Obj("Main Camera", x, y);
        cam.tag = "MainCamera";
        // Set a second time to move the camera to z -10, behind the sprites at z 0.
        cam.transform.position = new Vector3(x, y, -10);
        cam.AddComponent<Camera>();
    }

    static void Menu()
    {
        // The menu scene is this one object with a font and two textures; no camera or Canvas is
        // made.
        var m = new GameObject("menu").AddComponent<menu>();
        m.font = new Font("font");
        m.button = new Texture("button");
        m.bg = new Texture("menubg");
    }

    static void Shop()
    {
        MainCamera(0, 0);
        var canvas = Obj("Canvas", 0, 0, null, true);
        var preview = Picture("preview", 960, 460, canvas);
        Text nome = Label("nome", 960, 620, canvas, ""), desc = Label("desc", 960, 330, canvas, "");
        Text preco = Label("preco", 900, 220, canvas, ""), upgrade = Label("upgrade", 1100, 220, canvas, "");
        // have sits on the same spot as preco, and each button shares its spot with its own label.
        Text have = Label("have", 900, 220, canvas, ""), totalgold = Label("totalgold", 1100, 680, canvas, "");
        var buy = Obj("btnBuy", 900, 120, canvas, true).AddComponent<Button>();
        var buytxt = Label("buytxt", 900, 120, buy.gameObject, "buy");
        var upgradeBtn = Obj("btnUpgrade", 1100, 120, canvas, true).AddComponent<Button>();
        Label("upgradetxt", 1100, 120, upgradeBtn.gameObject, "upgrade");
        var marker = Picture("selectItem", 0, 0, canvas);
        var back = Obj("btnBack", 1180, 680, canvas, true);
        // The back button's script is handed the Button on its own object.
        back.AddComponent<btnBack>().yourButton = back.AddComponent<Button>();
        var menutxt = Label("menutxt", 1180, 680, back, "menu");
        // A separate object named back carries a back script with its texture.
        new GameObject("back").AddComponent<back>().button = new Texture("back");

        var s = canvas.AddComponent<shop>();
        // names, about and prices are parallel arrays: index i is one weapon throughout the loop.
        string[] names = { "espingarda", "pistola", "shotgun", "m16", "ak47", "bazooka", "claymore" };
        string[] about = { "A hunting rifle.", "A light pistol.", "Three pellets a shot.", "An assault rifle.",
            "An assault rifle.", "Three missiles a shot.", "A mine that explodes under an alien." };
        int[] prices = { 100, 50, 200, 300, 350, 500, 30 };
        var items = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            // Items sit 150 pixels apart from x 120, so the seventh, claymore, lands at 120 + 6 *
            // 150 = 1020.
            var item = Picture(names[i], 120 + i * 150, 460, canvas);
            var c = item.gameObject.AddComponent<clickItem>();
            c.weapon = preview; c.weaponName = nome; c.weaponNamest = names[i];
            c.weaponDiscription = desc; c.weaponDiscriptionst = about[i];
            // Each item gets its own world object, its name plus Box, as selectItem rather than
            // the shared marker; selectWeapon counts from 1, so espingarda is 1 and claymore 7.
            c.item = item.gameObject; c.selectItem = Obj(names[i] + "Box", 0, 0); c.selectWeapon = i + 1;
            // An upgrade costs twice the price: shotgun's 200 gives 400.
            c.pricest = prices[i]; c.upgradePricest = prices[i] * 2;
            c.price = preco; c.upgradePrice = upgrade; c.havetxt = have; c.buyBtn = buy; c.upgradeBtn = upgradeBtn;
            items[i] = item.gameObject;
        }
        // These fields are filled by index in the order of names, so the array and these lines
        // must stay in step.
        s.iespingarda = items[0]; s.ipistola = items[1]; s.ishotgun = items[2]; s.im16 = items[3];
        s.iak47 = items[4]; s.ibazooka = items[5]; s.iclaymore = items[6];
        s.selectItem = marker.gameObject; s.havetxt = have; s.price = preco; s.goldhave = totalgold; s.btnBuy = buy;

        // resolution and shop both sit on the Canvas and get the same labels.
        var r = canvas.AddComponent<resolution>();
        r.totalgoldtxt = totalgold; r.buytxt = buytxt; r.desctxt = desc; r.nometxt = nome; r.precotxt = preco;
        r.menutxt = menutxt; r.slcit = marker.rectTransform;
    }

    // A weapon-holding player: its head and gun aim, the gun (tagged "weapon") names the weapon
    // and carries the muzzle fire.
    static GameObject Player(string name, string gun, GameObject fireobj, bool twoFires)
    {
        // Every player starts at -6, 2.6 with a 1.2 collider tagged Player; the gun sits 0.6 to
        // its right, and the muzzles 0.8 beyond the gun.
        var p = Body(Sprite(name, -6, 2.6f), 1.2f, "Player");
        Inspector(p.AddComponent<player>(), "bullet", new Texture("bullet"), "bulletbg", new Texture("bulletbg"));
        // The head gets a weapon script too, so head and gun each carry one.
        Sprite("head", -6, 3.4f, p).AddComponent<weapon>();
        var g = Sprite(gun, -5.4f, 2.7f, p);
        g.tag = "weapon";
        g.AddComponent<weapon>();
        Obj("fire", -4.6f, 2.7f, g).AddComponent<fire>().fireP = fireobj;
        // A second muzzle 0.1 lower is added only when twoFires is set, which only the shotgun
        // player uses.
        if (twoFires) Obj("fire1", -4.6f, 2.6f, g).AddComponent<fire>().fireP = fireobj;
        return p;
    }

    // An enemy with its hp bars, its shots' hit sounds and its death sound.
    static T Enemy<T>(string name, float radius, string tag, GameObject bala, GameObject missel, GameObject hitSound,
        GameObject deathSound) where T : Component, new()
    {
        // Each enemy is built at the origin with its hp picture and hp bar as children at the same
        // point, so Copy gives every copy its own pair.
        var o = Body(Sprite(name, 0, 0), radius, tag);
        o.AddComponent<Animator>();
        o.AddComponent<Rigidbody2D>();
        var hpbar = Picture("hpbarEnemy", 0, 0, o);
        var hp = Picture("hpEnemy", 0, 0, o);
        var e = o.AddComponent<T>();
        // One hitSound fills all five weapon fields, and deathSound goes in as audio.
        Inspector(e, "hp", hp, "hpbar", hpbar, "bala", bala, "missel", missel, "audio", deathSound, "pistol", hitSound,
            "espingarda", hitSound, "shotgun", hitSound, "m16", hitSound, "ak47", hitSound);
        return e;
    }

    static void Level(bool second)
    {
        MainCamera(0, 4.5f);
        var canvas = Obj("Canvas", 0, 0, null, true);
        Picture("hpbg", 200, 680, canvas);
        Picture("hp", 200, 680, canvas);
        Text goldtxt = Label("goldtxt", 1100, 680, canvas, ""), claytxt = Label("claytxt", 1100, 620, canvas, "");
        var wave = Label("wave", 640, 680, canvas, "");
        var font = new Font("font");

        // Sound objects carry autodestroy and become prefabs at once.
        var shotSound = Prefab(Obj("shotSound", 0, 0).AddComponent<autodestroy>().gameObject);
        var deathSound = Prefab(Obj("deathSound", 0, 0).AddComponent<autodestroy>().gameObject);
        var explosao = Prefab(Obj("explosao", 0, 0));
        // The explosion prefab holds four prefabs of its own, filled by field name.
        Inspector(explosao.AddComponent<explosion>(),
            "explo", Prefab(Script<particleExpo>("explo", 0, 0).gameObject),
            "fumaca", Prefab(Script<fumaca2>("fumaca", 0, 0).gameObject),
            "fumaca2", Prefab(Script<particleExpo>("particleLaranja", 0, 0).gameObject),
            "explosionAudio", Prefab(Obj("explosionAudio", 0, 0).AddComponent<autodestroy>().gameObject));
        var fireobj = Prefab(Script<fireobj>("fireobj", 0, 0).gameObject);
        // Shots are prefabs with colliders and tags: bala 0.2 tagged bala and missel 0.3 tagged
        // balabazooka; missel keeps the explosion prefab.
        var bala = Prefab(Body(Script<balaShotgun>("bala", 0, 0).gameObject, 0.2f, "bala"));
        var missel = Script<missel>("missel", 0, 0);
        missel.explosao = explosao;
        Prefab(Body(missel.gameObject, 0.3f, "balabazooka"));
        var balaEnemy = Body(Sprite("balaEnemy", 0, 0), 0.2f, "balaEnemy");
        // Engine moves a body by velocity times deltaTime, so at full speed each copy of this shot
        // goes left 12 * 0.02 = 0.24 units a frame.
        balaEnemy.AddComponent<Rigidbody2D>().velocity = new Vector2(-12, 0);
        Prefab(balaEnemy);

        var alien = Prefab(Enemy<enemy>("alien", 0.8f, "enemy", bala, missel.gameObject, shotSound, deathSound).gameObject);
        var alienFly = Prefab(Enemy<enemyfly>("alienFly", 0.8f, "enemy", bala, missel.gameObject, shotSound, deathSound).gameObject);
        var ap = Enemy<enemyArmado>("ap", 0.8f, "enemy", bala, missel.gameObject, shotSound, deathSound);
        ap.fire = balaEnemy;
        // firepos is a child made before ap becomes a prefab, so Copy points a copy's firepos at
        // the copy's own child, while fire still names the shared shot prefab.
        ap.firepos = Obj("firepos", -0.8f, 0, ap.gameObject);
        Prefab(ap.gameObject);
        var crawler = Prefab(Enemy<crawler>("crawler", 0.8f, "enemy", bala, missel.gameObject, shotSound, deathSound).gameObject);

        // Player stays in the scene as the live one, and the four below leave it as prefabs; only
        // the shotgun player has two muzzles.
        Player("Player", "pistola", fireobj, false);
        var pPistola = Prefab(Player("playerPistola", "pistola", fireobj, false));
        var pEspingarda = Prefab(Player("playerEspingarda", "espingarda", fireobj, false));
        var pShotgun = Prefab(Player("playerShotgun", "shotgun", fireobj, true));
        var pBazooka = Prefab(Player("playerBazooka", "bazooka", fireobj, false));

        var posplayer = Obj("posplayer", -6, 2.6f);
        posplayer.tag = "posplayer";
        // posplayer holds pinfo with the three labels and testeplayer with three of the player
        // prefabs, the bazooka player not among them.
        var info = posplayer.AddComponent<pinfo>();
        info.goldtxt = goldtxt; info.claytxt = claytxt; info.wave = wave;
        var keys = posplayer.AddComponent<testeplayer>();
        keys.ppistol = pPistola; keys.pshotugun = pShotgun; keys.pespingarda = pEspingarda;

        Sprite("ballui", -7.5f, 7.5f);
        var slot = Script<slots1>("slot1", -7.5f, 8.5f);
        slot.idItem = 2;
        slot.trocar = true;
        // Each weapon button is a prefab sprite; four get a script holding the matching player
        // prefab, while m16btn and ak47btn get none.
        slot.espingardabtn = Prefab(Sprite("espingardabtn", 0, 0));
        slot.espingardabtn.AddComponent<espingarda>().pespingarda = pEspingarda;
        slot.pistolabtn = Prefab(Sprite("pistolabtn", 0, 0));
        slot.pistolabtn.AddComponent<pistol>().ppistol = pPistola;
        slot.shotgunbtn = Prefab(Sprite("shotgunbtn", 0, 0));
        slot.shotgunbtn.AddComponent<shotgun>().pshotugun = pShotgun;
        slot.m16btn = Prefab(Sprite("m16btn", 0, 0));
        slot.ak47btn = Prefab(Sprite("ak47btn", 0, 0));
        slot.bazookabtn = Prefab(Sprite("bazookabtn", 0, 0));
        slot.bazookabtn.AddComponent<bazooka>().pBazooka = pBazooka;
        // change and changeM are children one unit right and left of slot1.
        Script<change>("change", -6.5f, 8.5f, slot.gameObject);
        Script<changeM>("changeM", -8.5f, 8.5f, slot.gameObject);

        var mine = Script<localdinamite>("claymoreBomb", 0, 0);
        mine.explosao = explosao;
        // The mine prefab has a 0.5 collider and no tag.
        Prefab(Body(mine.gameObject, 0.5f));
        var slot2 = Script<slots2>("slot2", -5.5f, 8.5f);
        slot2.idItem = 1;
        slot2.claymorebtn = Prefab(Script<claymore>("claymoreBombbtn", 0, 0).gameObject);
        var spaces = Obj("ClaymoreExist", 0, 0);
        float[] rows = { 1.3f, 2.2f, 3.1f };
        for (int i = 0; i < 21; i++)
        {
            // 21 tiles in three rows of seven: x is -4 + i % 7 and y is rows[i / 7], so tile 9 is
            // "bg (9)" at -2, 2.2.
            var tile = Script<click>("bg (" + i + ")", -4 + i % 7, rows[i / 7], spaces);
            tile.claymore = mine.gameObject;
            // Every tile is a child of ClaymoreExist and holds both it and the mine prefab.
            tile.spaces = spaces;
        }

        var pp = new GameObject("midia").AddComponent<pauseplay>();
        pp.transform.position = new Vector3(7.5f, 8.5f, 0);
        pp.pause = Prefab(Script<pause>("pause", 0, 0).gameObject);
        pp.play = Prefab(Script<play>("play", 0, 0).gameObject);
        // pauseplay starts with pp set and has prefabs for both the pause and the play sprites.
        pp.pp = true;

        // Dust spawns from 4, 2, and bushes from x 12 with TotalSpawnPerTime 1.
        var dust = new GameObject("fumacaspawn").AddComponent<fumacape>();
        dust.transform.position = new Vector3(4, 2, 0);
        dust.bolafumaca = Prefab(Script<fumaca2>("bolafumaca", 0, 0).gameObject);
        dust.fumaca1 = Prefab(Script<fumaca1>("fumaca1", 0, 0).gameObject);
        dust.fumaca1r = Prefab(Script<fumaca1r>("fumaca1r", 0, 0).gameObject);
        var bushes = new GameObject("arbustos").AddComponent<spawnArbusto>();
        bushes.transform.position = new Vector3(12, 0, 0);
        bushes.arbusto = Prefab(Sprite("arbusto", 0, 0));
        bushes.TotalSpawnPerTime = 1;
        // The dinamite object stays live at -5, 3 with a 0.3 collider and three scripts, one of
        // them given the explosion prefab.
        var dynamite = Body(Sprite("dinamite", -5, 3), 0.3f);
        dynamite.AddComponent<dinamite>();
        dynamite.AddComponent<localdinamite>().explosao = explosao;
        dynamite.AddComponent<distance>();

        // The end object is named finalstage in level1 and spawn in level0, where it also carries
        // the spawn script.
        var end = new GameObject(second ? "finalstage" : "spawn").AddComponent<finalStage>();
        end.font = font; end.button = new Texture("button"); end.bg = new Texture("finalbg");
        if (!second)
        {
            var boss = Enemy<bossAlien>("alienBoss", 2, "boss", bala, missel.gameObject, shotSound, deathSound);
            // The boss's ball is built in the scene and given bala and missel, then made a prefab.
            var ball = Body(Script<ballattack>("ball", 0, 0).gameObject, 1, "bossball");
            Inspector(ball.GetComponent<ballattack>(), "bala", bala, "missel", missel.gameObject);
            boss.ball = Prefab(ball);
            boss.explosao = explosao;
            // eye is added before the boss becomes a prefab, so every copy gets its own eye.
            boss.eye = Obj("eye", -1, 1, boss.gameObject).transform;
            var s = end.gameObject.AddComponent<spawn>();
            // The shared end object is moved to 11, 0, which places the spawn script on it there
            // as well.
            end.transform.position = new Vector3(11, 0, 0);
            s.aliens = alien; s.aliensVoadores = alienFly; s.crawlers = crawler; s.alienPistol = ap.gameObject;
            s.boss = Prefab(boss.gameObject);
            // The spawn intervals are 10, 10 and 14, and nv is the wave label; level1 gives spawn2
            // the same values.
            s.tempoAVSpawn = 10; s.tempoCrawlerSpawn = 10; s.tempoAlienPistol = 14; s.nv = wave;
        }
        else
        {
            var nave = Enemy<bossNave>("nave", 2, "boss", bala, missel.gameObject, shotSound, deathSound);
            // The ship's luz and spawner are its children, and it is handed all four enemy
            // prefabs.
            nave.luz = Sprite("luz", -1, 0, nave.gameObject);
            nave.spawner = Obj("spawner", 0, -2, nave.gameObject).transform;
            nave.alien = alien; nave.alienAP = ap.gameObject; nave.alienfly = alienFly; nave.crawler = crawler;
            nave.explosao = explosao;
            var s = new GameObject("spawn2").AddComponent<spawn2>();
            s.transform.position = new Vector3(11, 0, 0);
            s.aliens = alien; s.aliensVoadores = alienFly; s.crawlers = crawler; s.alienPistol = ap.gameObject;
            s.boss = Prefab(nave.gameObject);
            s.tempoAVSpawn = 10; s.tempoCrawlerSpawn = 10; s.tempoAlienPistol = 14; s.nv = wave;
            // back2 exists only in level1, at 7.5, 7.5.
            Sprite("back2", 7.5f, 7.5f).AddComponent<back2>();
        }
    }
}
