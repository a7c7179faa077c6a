using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The prefabs of the single-player levels: the player's shots and abilities, the enemies and
/// their shots, the bosses, the meteor and its pick-ups. Each carries the components that its
/// scripts look up; art and sounds are blank placeholders.
/// </summary>
public static class LevelPrefabs
{
    /// <summary>
    /// A collider of that size on obj.
    /// </summary>
    public static Collider2D Collider(GameObject obj, float width, float height)
    {
        Collider2D collider = obj.AddComponent<Collider2D>();
        collider.size = new Vector2(width, height);
        return collider;
    }

    /// <summary>
    /// A blank sprite on obj.
    /// </summary>
    public static SpriteRenderer Sprite(GameObject obj)
    {
        SpriteRenderer renderer = obj.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite();
        return renderer;
    }

    /// <summary>
    /// An explosion or hit effect: a sprite and a sound that go after 3 s (Destroy).
    /// </summary>
    public static GameObject Effect(string name)
    {
        GameObject effect = Build.Prefab(name);
        Sprite(effect);
        effect.AddComponent<AudioSource>();
        effect.AddComponent<Destroy>();
        return effect;
    }

    /// <summary>
    /// A score popup (+100, +30, -30): a particle system that goes after 3 s.
    /// </summary>
    public static ParticleSystem Particles(string name)
    {
        GameObject popup = Build.Prefab(name);
        popup.AddComponent<Destroy>();
        return popup.AddComponent<ParticleSystem>();
    }

    /// <summary>
    /// One projectile of the player (Shoot, Dammage, collider, sound), as a prefab or under parent.
    /// </summary>
    public static GameObject Projectile(string name, string tag, int dammage, float speed, GameObject parent = null)
    {
        GameObject shot = parent == null ? Build.Prefab(name, tag) : Build.Obj(name, parent, tag);
        Shoot shoot = shot.AddComponent<Shoot>();
        shoot.axes = Shoot.Axes.y;
        shoot.speed = speed;
        shoot.explosion = Effect("explosion");
        shoot.plusT = Particles("plusT");
        shoot.plusTt = Particles("plusTt");
        shoot.exp = new AudioClip();
        shot.AddComponent<Dammage>().SetDammage(dammage);
        Collider(shot, 0.2f, 0.4f);
        Sprite(shot);
        shot.AddComponent<AudioSource>();
        return shot;
    }

    /// <summary>
    /// Several projectiles side by side under one root that goes after 3 s (double, triple and
    /// quadra shots).
    /// </summary>
    public static GameObject Volley(string name, string tag, int dammage, int count)
    {
        GameObject volley = Build.Prefab(name);
        volley.AddComponent<Destroy>();
        for (int i = 0; i < count; i++)
        {
            GameObject shot = Projectile(tag, tag, dammage, 10f, volley);
            shot.transform.localPosition = new Vector3((i - (count - 1) / 2f) * 0.3f, 0);
        }
        return volley;
    }

    /// <summary>
    /// A shield around the ship (Shield or FShield): its power, blast and own ramming damage.
    /// </summary>
    public static GameObject Shield(string name, string tag, float width, float height)
    {
        GameObject shield = Build.Prefab(name, tag);
        Shield script = shield.AddComponent<Shield>();
        script.shieldP = 10;
        script.time = 10;
        script.exp = Effect("shieldExp");
        shield.AddComponent<Dammage>().SetDammage(5);
        Collider(shield, width, height);
        Sprite(shield);
        shield.AddComponent<AudioSource>();
        return shield;
    }

    /// <summary>
    /// Wires the shot, ability and effect prefabs of the player's ship (PlayerScript or Player1),
    /// with its blue beam, which stands on the ship (parented to it) until Destroy removes it.
    /// </summary>
    public static void Player(MonoBehaviour player, GameObject blueBeam)
    {
        Build.Set(player, "hit", Effect("hit"));
        Build.Set(player, "shot", Projectile("Shot", "bullet", 1, 10f));
        Build.Set(player, "sshot", Projectile("SShot", "SBullet", 5, 10f));
        Build.Set(player, "doubleShot", Volley("DoubleShot", "bullet", 1, 2));
        Build.Set(player, "sDoubleShot", Volley("SDoubleShot", "SBullet", 5, 2));
        Build.Set(player, "tripleShot", Volley("TripleShot", "bullet", 1, 3));
        Build.Set(player, "sTripleShot", Volley("STripleShot", "SBullet", 5, 3));
        Build.Set(player, "quadraShot", Volley("QuadraShot", "bullet", 1, 4));
        Build.Set(player, "sQuadraShot", Volley("SQuadraShot", "SBullet", 5, 4));

        // Mine: a flare that burns out; Destroy removes it.
        GameObject flare = Projectile("Mine", "flare", 5, 5f);
        flare.AddComponent<Destroy>();
        Build.Set(player, "flare", flare);

        blueBeam.AddComponent<Destroy>();
        Build.Set(player, "blueBeam", blueBeam);

        Build.Set(player, "blueBomb", Projectile("BlueBomb", "BBomb", 200, 5f));
        Build.Set(player, "yellowBomb", Projectile("YellowBomb", "YBomb", 200, 5f));
        Build.Set(player, "whiteBomb", Projectile("WhiteBomb", "WBomb", 200, 5f));
        Build.Set(player, "rocket", Projectile("Rocket", "Rocket", 200, 8f));
        GameObject sBeam = Projectile("SBeam", "SBeam", 100, 6f);
        sBeam.GetComponent<Collider2D>().size = new Vector2(0.3f, 2f);
        Build.Set(player, "sBeam", sBeam);

        Build.Set(player, "shield", Shield("Shield", "Shield", 1.6f, 1.6f));
        Build.Set(player, "frontShield", Shield("FrontShield", "FShield", 1.6f, 0.5f));

        // SBullet's lightning: found again by its name "lightning(Clone)".
        GameObject lightning = Build.Prefab("lightning");
        Sprite(lightning);
        Build.Set(player, "lightning", lightning);
    }

    /// <summary>
    /// An enemy shot (Beam): tagged Beam it takes the level's speed, damage and sprite; tagged BSBeam
    /// (the bosses') it keeps its own.
    /// </summary>
    public static GameObject Beam(string name, string tag, int dammage, float speed)
    {
        GameObject beam = Build.Prefab(name, tag);
        Beam script = beam.AddComponent<Beam>();
        script.axes = global::Beam.Axes.y;
        script.speed = speed;
        script.sprites = new Sprite[] { new Sprite() };
        beam.AddComponent<Dammage>().SetDammage(dammage);
        Collider(beam, 0.15f, 0.5f);
        Sprite(beam);
        beam.AddComponent<AudioSource>();
        return beam;
    }

    /// <summary>
    /// What every enemy ship carries: tag Enemy, health, damage on ramming, collider, sound.
    /// </summary>
    static GameObject Ship(string name, int dammage, float size)
    {
        GameObject ship = Build.Prefab(name, "Enemy");
        ship.AddComponent<EnemyHealh>();
        ship.AddComponent<Dammage>().SetDammage(dammage);
        Collider(ship, size, size);
        ship.AddComponent<AudioSource>();
        return ship;
    }

    /// <summary>
    /// The child that draws a ship with one of its sprites (RandomShip).
    /// </summary>
    static void RandomShip(GameObject ship)
    {
        GameObject child = Build.Obj("RandomShip", ship);
        Sprite(child);
        child.AddComponent<RandomShip>().sprites = new Sprite[] { new Sprite(), new Sprite(), new Sprite() };
    }

    public static GameObject Enemy()
    {
        GameObject ship = Ship("Enemy", 2, 0.8f);
        ship.AddComponent<Animator>();
        RandomShip(ship);
        Enemy enemy = ship.AddComponent<Enemy>();
        enemy.plusOH = Particles("plusOH");
        enemy.minusTt = Particles("minusTt");
        enemy.shipExp = Effect("shipExp");
        enemy.beam = Beam("Beam", "Beam", 1, 8f);
        enemy.fireTime = 1f;
        return ship;
    }

    public static GameObject LeftEnemy()
    {
        return SideEnemy<LeftEnemy>("LeftEnemy");
    }

    public static GameObject RightEnemy()
    {
        return SideEnemy<RightEnemy>("RightEnemy");
    }

    /// <summary>
    /// A ship from the side (LeftEnemy or RightEnemy): a random look, its popups, explosion and beam.
    /// </summary>
    static GameObject SideEnemy<T>(string name) where T : MonoBehaviour
    {
        GameObject ship = Ship(name, 2, 0.8f);
        RandomShip(ship);
        T enemy = ship.AddComponent<T>();
        Build.Set(enemy, "plusOH", Particles("plusOH"));
        Build.Set(enemy, "minusTt", Particles("minusTt"));
        Build.Set(enemy, "shipExp", Effect("shipExp"));
        Build.Set(enemy, "beam", Beam("Beam", "Beam", 1, 8f));
        return ship;
    }

    /// <summary>
    /// A rammer: no beam, it flies at where the player was.
    /// </summary>
    public static GameObject Kamikazi()
    {
        GameObject ship = Ship("Kamikazi", 3, 0.7f);
        Sprite(ship);
        Kamikazi kamikazi = ship.AddComponent<Kamikazi>();
        kamikazi.plusOH = Particles("plusOH");
        kamikazi.shipExp = Effect("shipExp");
        return ship;
    }

    /// <summary>
    /// A bomber: rises from below, drops homing bombs (Bullet, tag bomb) and, given beams, fires
    /// them too.
    /// </summary>
    public static GameObject Bomber(string name, GameObject beams)
    {
        GameObject ship = Ship(name, 5, 1.5f);
        Sprite(ship);
        Bomber bomber = ship.AddComponent<Bomber>();
        bomber.bullet = Build.Prefab("Bomb", "bomb");
        bomber.bullet.AddComponent<Bullet>();
        bomber.bullet.AddComponent<Dammage>();
        Collider(bomber.bullet, 0.3f, 0.3f);
        Sprite(bomber.bullet);
        bomber.beams = beams;
        bomber.fireTime = 1f;
        bomber.audioClip = new AudioClip();
        bomber.exp = Effect("exp");
        return ship;
    }

    /// <summary>
    /// A boss: a bomber with boss beams, marked by a child tagged Boss (shots hurt only objects
    /// tagged Enemy, so the marker goes with the ship when it is beaten or leaves).
    /// </summary>
    public static GameObject Boss(string name, int beamDammage)
    {
        GameObject boss = Bomber(name, Beam("BossBeam", "BSBeam", beamDammage, 6f));
        Build.Obj("BossMark", boss, "Boss");
        return boss;
    }

    /// <summary>
    /// A pick-up that flies to the player (Collectable), tagged as PlayerScript reads it.
    /// </summary>
    public static GameObject Pickup(string tag)
    {
        GameObject pickup = Build.Prefab(tag, tag);
        pickup.AddComponent<Collectable>();
        Collider(pickup, 0.5f, 0.5f);
        Sprite(pickup);
        return pickup;
    }

    /// <summary>
    /// The meteor and its collectables: repair, the guns, and the ability and boss-coin pick-ups
    /// that no script drops otherwise.
    /// </summary>
    public static GameObject Metor()
    {
        GameObject metor = Build.Prefab("Metor", "Metor");
        Metor script = metor.AddComponent<Metor>();
        script.minSpeed = 1f;
        script.maxSpeed = 2f;
        string[] tags = { "repair", "gun1", "gun2", "gun3",
            "Ability1", "Ability2", "Ability3", "Ability4", "Ability5",
            "Ability6", "Ability7", "Ability8", "Ability9", "Ability10",
            "BossCoin1", "BossCoin2", "BossCoin3", "BossCoin4" };
        script.collectables = new GameObject[tags.Length];
        for (int i = 0; i < tags.Length; i++)
            script.collectables[i] = Pickup(tags[i]);
        metor.AddComponent<Dammage>().SetDammage(3);
        Collider(metor, 1f, 1f);
        // The rock turns on a child: the meteor itself moves along its own axes.
        GameObject rock = Build.Obj("Rock", metor);
        Sprite(rock);
        rock.AddComponent<Rotate>();
        return metor;
    }

    /// <summary>
    /// A part of a ship (a cannon, an ability's visual) with a blank sprite, shown or not.
    /// </summary>
    public static GameObject Part(string name, GameObject ship, bool active)
    {
        GameObject part = Build.Obj(name, ship);
        Sprite(part);
        part.SetActive(active);
        return part;
    }

    /// <summary>
    /// The ship's parts in the order its scripts name them; the single cannon starts shown.
    /// </summary>
    public static readonly string[] Parts =
    {
        "sCannon", "dCannon", "tCannon", "qCannon", "fShActivator", "shActivator", "buLight", "laserCannon",
        "bombCannons", "beamCannon"
    };

    /// <summary>
    /// The player's ship (named and tagged Player) carrying T (PlayerScript or Player1): the Ship
    /// sprite, the gun lights, the cannon guides and the ability visuals (the respawn blink hides the
    /// shown ones, with shields, hits and lightning, and shows them again), its sounds and its health
    /// slider on the canvas.
    /// </summary>
    public static T Ship<T>(GameObject canvas) where T : MonoBehaviour
    {
        GameObject ship = Build.Obj("Player", null, "Player");
        ship.AddComponent<AudioSource>();
        Collider(ship, 0.8f, 0.8f);
        T player = ship.AddComponent<T>();
        Build.Set(player, "speed", 0.2f);
        GameObject body = Build.Obj("Ship", ship);
        Sprite(body);
        Build.Set(player, "ship", body);
        foreach (string bullet in new[] { "bullet2", "bullet3", "bullet4" })
            Build.Set(player, bullet, Part(bullet, ship, false));
        for (int i = 0; i < Parts.Length; i++)
            Build.Set(player, Parts[i], Part(Parts[i], ship, i == 0));
        Build.Set(player, "explosion", new AudioClip());
        Build.Set(player, "respawn", new AudioClip());
        Build.Set(player, "engine", new AudioClip());

        Slider health = Build.Add<Slider>("Health", canvas);
        health.maxValue = 10;
        health.value = 10;
        Build.Set(player, "healthSlider", health);
        return player;
    }

    /// <summary>
    /// An EnemySpawner of that enemy: speed (times the level's), first wave, gap between waves,
    /// ships a wave and the time between them.
    /// </summary>
    public static EnemySpawner Spawner(string name, Vector3 position, GameObject enemy, float speed, float first, float min, float max,
        int number, float dif)
    {
        EnemySpawner spawner = Build.Add<EnemySpawner>(name);
        spawner.gameObject.AddComponent<AudioSource>();
        spawner.transform.position = position;
        spawner.Enemy1 = enemy;
        spawner.speed = speed;
        spawner.fireTime = first;
        spawner.min = min;
        spawner.max = max;
        spawner.spawnNumber = number;
        spawner.spawnDif = dif;
        return spawner;
    }
}
