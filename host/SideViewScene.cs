using UnityEngine;

/// <summary>
/// The side-view scene: the ship of PlayerScript2 on the left, Enemy2 waves coming in from the
/// right with their beams, and meteors flying along the ship's line.
/// </summary>
public static class SideViewScene
{
    public static void Build()
    {
        // The level's settings that the spawners and beams read.
        GameManagerScript manager = global::Build.Add<GameManagerScript>("GameManager", null, "GameManager");
        manager.speed = 1;
        manager.dammage = 1;
        manager.health = 1;
        manager.beamSprite = new Sprite();

        // Effects, as in the levels: blank, gone after 3 s (hit is also cleared by the scripts).
        GameObject hit = LevelPrefabs.Effect("hit");
        ParticleSystem minusTt = LevelPrefabs.Particles("minusTt");

        // The ship's shot flies right along x.
        GameObject shot = LevelPrefabs.Projectile("shot", "bullet", 1, 10f);
        shot.GetComponent<Shoot>().axes = Shoot.Axes.x;
        shot.GetComponent<Collider2D>().size = new Vector2(0.3f, 0.3f);
        shot.AddComponent<Destroy>();

        GameObject player = global::Build.Obj("Player", null, "Player");
        PlayerScript2 ship = player.AddComponent<PlayerScript2>();
        ship.hit = hit;
        ship.shot = shot;
        ship.speed = 0.1f;
        player.AddComponent<AudioSource>().clip = new AudioClip();
        LevelPrefabs.Collider(player, 1, 1);
        GameObject shipSprite = global::Build.Obj("Ship", player);
        LevelPrefabs.Sprite(shipSprite);
        shipSprite.AddComponent<Animator>();

        // Enemy2's beam flies left along x at the speed GameManager gives it.
        GameObject beam = global::Build.Prefab("beam", "Beam");
        beam.AddComponent<Beam>().axes = Beam.Axes.x;
        LevelPrefabs.Sprite(beam);
        beam.AddComponent<Dammage>();
        LevelPrefabs.Collider(beam, 0.6f, 0.2f);
        beam.AddComponent<AudioSource>();

        GameObject enemy = global::Build.Prefab("Enemy2", "Enemy2");
        Enemy2 enemy2 = enemy.AddComponent<Enemy2>();
        enemy2.minusTt = minusTt;
        enemy2.beam = beam;
        enemy2.minTime = 1;
        enemy2.maxTime = 3;
        enemy.AddComponent<EnemyHealh>().Health = 1;
        LevelPrefabs.Collider(enemy, 1, 1);
        GameObject enemySprite = global::Build.Obj("Ship", enemy);
        LevelPrefabs.Sprite(enemySprite);
        enemySprite.AddComponent<RandomShip>().sprites = new Sprite[] { new Sprite(), new Sprite(), new Sprite() };

        LevelPrefabs.Spawner("EnemySpawner", new Vector3(10, 0, 0), enemy, 2, 2, 6, 10, 3, 1)
            .GetComponent<AudioSource>().clip = new AudioClip();

        // Meteors fly left on the ship's return line (y = 0), moved by Beam like the beams.
        GameObject metor = global::Build.Prefab("Metor", "Metor");
        Beam rock = metor.AddComponent<Beam>();
        rock.axes = Beam.Axes.x;
        rock.speed = 7;
        LevelPrefabs.Sprite(metor);
        LevelPrefabs.Collider(metor, 1, 1);

        LevelPrefabs.Spawner("MetorSpawner", new Vector3(10, 0, 0), metor, 1, 15, 15, 30, 1, 1)
            .GetComponent<AudioSource>().clip = new AudioClip();
    }
}
