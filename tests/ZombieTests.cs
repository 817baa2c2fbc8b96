/*
 * Tests for the zombie scene's spawner, gun, bullets and pause, each starting from a ZombieScene
 * built after SceneTest's constructor has restored the static fields. Time moves only through
 * Engine.RunFrames, and results are read from the zombie and bullet objects that ZombieScene
 * finds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ZombieTests : SceneTest
{
	/// <summary>
	/// Runs 100 frames after building so zombies are already in place before a test shoots.
	/// </summary>
	static ZombieScene Wave()
	{
		ZombieScene s = ZombieScene.Build();
		Engine.RunFrames(100);
		return s;
	}

	[Fact]
	public void TheWaveSpawnsOneZombieEachRateOfSpawnSpacedApart()
	{
		// The wave size is set on the new scene's spawner before any frame runs.
		ZombieScene.Build().spawner.amountOfZombiesPerWave = 4;
		Engine.RunFrames(30);
		Assert.Single(ZombieScene.Zombies());
		Engine.RunFrames(25);
		Assert.Equal(2, ZombieScene.Zombies().Length);
		Engine.RunFrames(100);
		GameObject[] zombies = ZombieScene.Zombies();
		Assert.Equal(4, zombies.Length);
		// Checks every pair of zombies is at least one unit apart.
		Assert.All(zombies, z => Assert.All(zombies.Where(other => other != z), other => Assert.True(Vector3.Distance(z.transform.position, other.transform.position) >= 1f)));
		Assert.All(zombies, z => Assert.InRange(z.transform.position.z, -14f, -6f));
	}

	[Fact]
	public void CreateBulletMakesATaggedBulletAtTheEmitterWithItsSound()
	{
		ZombieScene s = ZombieScene.Build();
		s.gun.createBullet();
		GameObject bullet = ZombieScene.Bullets().Single();
		Assert.Equal((0f, 0.3f, 0f), (bullet.transform.position.x, bullet.transform.position.y, bullet.transform.position.z));
		Assert.Equal("fireBulletAudioClip", s.gun.audio.played.Single().name);
	}

	[Fact]
	public void ABulletFliesHitsAZombieAndIsGone()
	{
		ZombieScene s = Wave();
		s.Shoot();
		Assert.Empty(ZombieScene.Bullets());
		// The zombie with the largest z is the one expected to take the hit.
		GameObject hit = ZombieScene.Zombies().OrderByDescending(z => z.transform.position.z).First();
		moveEnemies zombie = hit.GetComponent<moveEnemies>();
		Assert.Equal(20, zombie.zombieHealth);
		Assert.True(hit.transform.Find("BloodSpurt").gameObject.particleEmitter.emit);
		Assert.True(zombie.getTimeZombieWasShotAt && zombie.isHoldingPlaceAfterGettingShot);
		// The blood time should be one fixed step before now, to three decimal places.
		Assert.Equal(Time.time - Engine.fixedDeltaTime, zombie.lastTimeBloodEmitted, 3);
		s = ZombieScene.Build();
		s.spawner.amountOfZombiesPerWave = 0;
		// A second scene with no wave, its emitter turned 90 degrees about y, and a zombie five
		// units along that emitter's forward.
		s.gun.bulletEmitter.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		GameObject aside = (GameObject)Object.Instantiate(s.spawner.enemyPrefab, s.gun.bulletEmitter.transform.rotation * Vector3.forward * 5f, Quaternion.identity);
		s.Shoot();
		Assert.Equal(20, aside.GetComponent<moveEnemies>().zombieHealth);
	}

	[Fact]
	public void APiercingBulletHitsAgainAndOneThatMeetsNothingLastsItsLifetime()
	{
		ZombieScene s = Wave();
		s.bulletPrefab.GetComponent<bulletMovement>().piercingLevel = 2;
		s.Shoot();
		// With piercing level 2, the two zombies with the largest z read 20 and the third reads
		// 30.
		Assert.Equal(new[] { 20, 20, 30 }, ZombieScene.Zombies().OrderByDescending(z => z.transform.position.z).Select(z => z.GetComponent<moveEnemies>().zombieHealth));
		s = ZombieScene.Build();
		s.spawner.amountOfZombiesPerWave = 0;
		s.gun.createBullet();
		// After 199 frames the bullet remains, and after 201 it is gone.
		Engine.RunFrames(199);
		Assert.Single(ZombieScene.Bullets());
		Engine.RunFrames(2);
		Assert.Empty(ZombieScene.Bullets());
	}

	[Fact]
	public void NothingSpawnsOrMovesWhilePaused()
	{
		ZombieScene s = ZombieScene.Build();
		s.pause.isPaused = true;
		s.gun.createBullet();
		Engine.RunFrames(300);
		Assert.Empty(ZombieScene.Zombies());
		// A paused bullet keeps z at 0.
		Assert.Equal(0f, ZombieScene.Bullets().Single().transform.position.z);
	}
}
