/*
 * Drives the game through the host: each test loads a scene with Load, moves time on with Play or
 * Step, and presses buttons with Click. It then checks Engine's scene index and object list or the
 * labels GUI last drew. Engine, GUI and Time keep their state in static fields, so the tests share
 * that state and depend on Load swapping in a freshly built object list.
 */
using UnityEngine;
using Xunit;
using static Host;
using static UnityEngine.Engine;
using static Xunit.Assert;

public class GameTests {
    [Fact]
    public void MenuLoadsLevelsOrQuits() {
        var labels = "bogus Simple Tough Complex Challenging Unique Quit".Split();
        for (int i = 0; i < 7; i++) {
            Load(0);
            Click(labels[i]);
            // i % 6 is 0 for bogus and Quit, which leave the menu in place, and 1 to 5 for the
            // level buttons.
            Equal(i % 6, index);
        }
        True(Application.quit);
    }

    [Fact]
    public void HitFreezesPlayerAndShowsScore() {
        Load(1);
        Play(10);
        // Indices 2 to 4 are the collider, controller and audio source, which come after the
        // Transform the constructor adds and the Rigidbody.
        False(objects[0].components.GetRange(2, 3).Exists(c => c.enabled));
        Contains("[You survived 7 seconds]", GUI.drawn);
        Click("Reload");
        Equal(1, index);
        objects[1].AddComponent<CapsuleCollider>().transform.position = new();
        objects[1].tag = "Bounds";
        Play(0.5f);
        Empty(GUI.drawn);
        objects[1].tag = "Terrain";
        Click("Main Menu");
        Equal(0, index);
    }

    [Fact]
    public void SpawnsOnTimeOrAtRandom() {
        foreach (var level in new[] { 1, 5 }) {
            Load(level);
            var spawner = objects[1].GetComponent<spawnBullets>();
            // Leaves copies with only a Transform, so spawned bullets stay where they were placed.
            spawner.bullet.components.RemoveAll(c => c is not Transform);
            Play(3.9f);
            Equal(level == 1 ? 2 : 2 * 0.95f * 0.95f * 0.95f, spawner.spawnTimeRand, 4);
            Equal(4, objects.Count);
            var offset = spawner.transform.position - objects[^1].transform.position;
            True(offset.x >= spawner.xRand1 && offset.x <= spawner.xRand2 && offset.z >= spawner.zRand1 && offset.z <= spawner.zRand2);
        }
    }

    [Fact]
    public void BulletHomesOnPlayerThenDespawns() {
        Load(1);
        var bullet = Component.Instantiate(objects[1].GetComponent<spawnBullets>().bullet, new(0, 0, -40), new());
        Play(9.9f);
        Equal(10, bullet.transform.position.magnitude, 0);
        Play(0.2f);
        DoesNotContain(bullet, objects);
    }

    [Fact]
    public void BulletDespawnsOnBoundsOrKill() {
        Load(1);
        var other = objects[1];
        other.AddComponent<CapsuleCollider>();
        foreach (var tag in "Bounds Kill Terrain".Split()) {
            other.tag = tag;
            var bullet = Component.Instantiate(other.GetComponent<spawnBullets>().bullet, other.transform.position, new());
            Step(0.02f);
            Equal(tag == "Terrain", objects.Contains(bullet));
        }
    }
}
