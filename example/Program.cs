//The host in Unity's place: builds the scenes, turns typed lines into time and clicks.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;

// Load asks for scene 0 and runs two steps: the first builds it at the end of the step, and the
// second runs the menu's Start and first OnGUI.
Host.Load(0);
for (var line = ""; line != null && !Application.quit; line = Console.ReadLine()) {
    // Any line that isn't a number, the empty first one included, is taken as a button label;
    // seconds is then 0, so Play adds no steps.
    if (!float.TryParse(line, out var seconds)) {
        Host.Click(line);
    }
    Host.Play(seconds);
    Console.WriteLine(string.Join(" ", GUI.drawn.Prepend($"scene {Engine.index}, {Engine.objects.Count(o => o.tag == "Kill")} bullets")));
}

public static class Host {
    static Host() => Engine.build = Build;

    public static List<GameObject> Build(int level) {
        var player = new GameObject("Player");
        player.AddComponent<Rigidbody>();
        player.AddComponent<CapsuleCollider>();
        player.AddComponent<RigidbodyFirstPersonController>();
        player.AddComponent<AudioSource>();
        player.AddComponent<deathScript>();
        var bullet = new GameObject("Kill");
        bullet.AddComponent<CapsuleCollider>();
        bullet.AddComponent<despawn>();
        var homing = bullet.AddComponent<homingBullet>();
        homing.speed = 2 + level;
        homing.despawn = 10;
        var spawn = new GameObject().AddComponent<spawnBullets>();
        spawn.transform.position = new(0, 0, 20);
        spawn.bullet = bullet;
        spawn.spawnTime = new float[] { 1, 3, 0, 7 };
        spawn.isRandom = level > 2;
        spawn.spawnTimeRand = 2;
        spawn.diffScale = 0.95f;
        spawn.xRand2 = spawn.zRand2 = 5;
        // The bullet stays out of the scene list and is reached through spawn.bullet; tests expect
        // the player first and the spawner second.
        return level == 0 ? new() { new GameObject().AddComponent<mainMenu>().gameObject } : new() { player, spawn.gameObject };
    }

    public static void Play(float seconds) {
        // Rounds seconds × 50 to the nearest whole step: 0.04 gives 2 steps, and 1 gives 50.
        for (int i = 0; i < seconds * 50 - 0.5f; i++) {
            Engine.Step(0.02f);
        }
    }

    public static void Click(string label) {
        GUI.click = label;
        Play(0.04f);
    }

    public static void Load(int level) {
        SceneManager.LoadScene(level);
        Play(0.04f);
    }
}
