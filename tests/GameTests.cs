// Tests of the game as a player meets it, through the start's build list and the stand-in engine's frame step, with no
// real time and PlayerPrefs emptied first; with them, the branches that the game rests on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no scene loaded and an empty PlayerPrefs file. It then drives the game
/// only through scene loads, frame steps and button clicks by name. Test parallelization is off
/// because scenes, Time.time, invokes and prefs are static and shared by every test.
/// </summary>
public class GameTests
{
	/// <summary>
	/// The rotation every Transform starts with, so comparing against it tells whether an object
	/// has turned at all.
	/// </summary>
	static readonly Quaternion diam = new Quaternion (0, 0, 0, 1);

	/// <summary>
	/// Unloading every scene destroys its objects, so scripts and pending Invokes of an earlier
	/// test stop running. Time.time is not reset.
	/// </summary>
	public GameTests ()
	{
		foreach (var adegan in SceneManager.loaded.ToList ())
			SceneManager.UnloadScene (adegan.name);
		// Setting path drops the cached values, and deleting the file makes the next read start
		// from an empty dictionary; the order of these two steps matters.
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), "Solvilix.Tests.PlayerPrefs");
		File.Delete (PlayerPrefs.path);
		// Rebuilds the build list with new sound and dice prefabs and new buttons for this test.
		Play.Muat ();
	}

	/// <summary>
	/// Runs frames of 0.02 s for the given game time, rounded to whole frames: 7 s is 350 frames,
	/// 0.1 s is 5. No real time passes.
	/// </summary>
	static void Jalan (float detik)
	{
		for (int i = 0; i < Math.Round (detik / Time.deltaTime); i++)
			Engine.Frame ();
	}

	/// <summary>
	/// Checks the condition before each frame and stops silently after 10000 frames, which is 200 s
	/// of game time. A test that needs the condition asserts it afterwards.
	/// </summary>
	static void Tunggu (Func<bool> sampai)
	{
		for (int i = 0; i < 10000 && !sampai (); i++)
			Engine.Frame ();
	}

	static int Pref (string key) => PlayerPrefs.GetInt (key);
	static Scene Adegan (string nama) => SceneManager.loaded.Find (s => s.name == nama);
	/// <summary>
	/// Returns the first object of that name in load order, or null once it has been destroyed,
	/// since Destroy removes it from its scene's list.
	/// </summary>
	static GameObject Benda (string nama) => SceneManager.loaded.SelectMany (s => s.objects).FirstOrDefault (o => o.name == nama);
	/// <summary>
	/// False for a missing object too, because null == true is false.
	/// </summary>
	static bool Tampak (string nama) => Benda (nama)?.activeInHierarchy == true;
	static string Tulisan (string nama) => Benda (nama).GetComponent<Text> ().text;
	/// <summary>
	/// Reads the right letter from the flag set to 1 in PlayerPrefs, falling back to C when neither
	/// A nor B is 1.
	/// </summary>
	static string Betul () => Pref ("NilaiAAA") == 1 ? "A" : Pref ("NilaiBBB") == 1 ? "B" : "C";
	/// <summary>
	/// B when A is right, otherwise A, so the result is always a wrong letter.
	/// </summary>
	static string Salah () => Betul () == "A" ? "B" : "A";

	static void Mulai (string kesulitan)
	{
		// Five frames after loading Start let the intro's scripts Awake and Start before the
		// difficulty button is clicked.
		SceneManager.LoadScene (0, LoadSceneMode.Additive);
		Jalan (0.1f);
		Play.Klik (kesulitan);
	}

	// Answers 7 s into the case, or lets the clock run out when jawab gives null; runs on until the case is gone.
	static void Kasus (Func<string> jawab)
	{
		// Each load makes a new Scene instance with the same name, so holding this one tells it
		// apart from the next case.
		var kasus = Adegan ("Tumbila Salah");
		Jalan (7f);
		var huruf = jawab ();
		if (huruf != null)
			Play.Klik (huruf);
		Tunggu (() => Adegan ("Tumbila Salah") != kasus);
	}

	/// <summary>
	/// The check runs before each case, so the count is the number of cases played before Game Abis
	/// loaded.
	/// </summary>
	static int Permainan (string kesulitan, Func<string> jawab)
	{
		Mulai (kesulitan);
		int kasus = 0;
		for (; Adegan ("Game Abis") == null; kasus++)
			Kasus (jawab);
		return kasus;
	}

	[Fact]
	public void NewGameResetsThisGameAndKeepsTheBest ()
	{
		PlayerPrefs.SetInt ("Betulo", 4);
		PlayerPrefs.SetInt ("Kasuslo", 6);
		PlayerPrefs.SetInt ("KambingMaks", 5000);
		SceneManager.LoadScene (0, LoadSceneMode.Additive);
		Jalan (0.02f);
		// This game's right count and case number go back to 0 and 1, the difficulty defaults to
		// 7, and the best value is kept.
		Assert.Equal (new[] { 0, 1, 7, 5000 }, new[] { "Betulo", "Kasuslo", "EasyNormal", "KambingMaks" }.Select (Pref));
		Assert.NotNull (Adegan ("Simulasi Satu"));
	}

	[Fact]
	public void IntroSpinsFrom9_9sTicksEvery4_3sAndIsEasyWithNoChoice ()
	{
		SceneManager.LoadScene (0, LoadSceneMode.Additive);
		// After 490 frames the intro cube is still unturned, and within the next 15 frames it
		// turns.
		Jalan (9.8f);
		var kubus = Benda ("intro cube").transform;
		Assert.Equal (diam, kubus.rotation);
		Jalan (0.3f);
		Assert.NotEqual (diam, kubus.rotation);
		Jalan (33f);
		Assert.Null (Adegan ("Simulasi Satu"));
		Assert.NotNull (Adegan ("Tumbila Salah"));
		Assert.Equal (7, Pref ("EasyNormal"));
		// Tick clones have no parent, so Instantiate puts them in scene 0, which is Start.
		Assert.Equal (10, Adegan ("Start").objects.Count (o => o.name == "tick(Clone)"));
	}

	[Fact]
	public void CaseShowsDifferentFacesItsNumberAndOneRightOptionOfABC ()
	{
		Mulai ("easy");
		Jalan (2.5f);
		// Faces are clones under "cube" named after the dice prefabs "1" to "9"; removing
		// "(Clone)" gives back the number.
		var muka = Adegan ("Tumbila Salah").objects.Where (o => o.transform.parent == Benda ("cube").transform && o.name.EndsWith ("(Clone)"))
			.Select (o => int.Parse (o.name.Replace ("(Clone)", ""))).OrderBy (n => n).ToList ();
		Assert.Equal (new[] { "Onez", "Twoz", "Threez", "Fourz", "Fivez", "Sixz" }.Select (Pref).OrderBy (n => n), muka);
		Assert.Equal (6, muka.Distinct ().Count ());
		// No shown number n also has n + 6 shown, which rules out the pairs 1/7, 2/8 and 3/9.
		Assert.DoesNotContain (muka, n => muka.Contains (n + 6));
		Assert.Single (new[] { "NilaiAAA", "NilaiBBB", "NilaiCCC" }, k => Pref (k) == 1);
		Assert.Equal ("1", Tulisan ("case number"));
		Assert.False (Tampak ("quit canvas"));
		Assert.Null (Benda ("NongolDi"));
		Jalan (4f);
		Assert.False (Tampak ("A"));
		Jalan (0.3f);
		Assert.True (Tampak ("A") && Tampak ("B") && Tampak ("C"));
		Assert.NotEqual (diam, Benda ("cube").transform.rotation);
	}

	[Fact]
	public void RightAndWrongAnswers ()
	{
		Mulai ("easy");
		Jalan (7f);
		var betul = Betul ();
		Play.Klik (betul);
		// A right answer adds to Betulo, leaves Salahlo alone and moves Kasuslo on to case 2.
		Assert.Equal (new[] { 1, 0, 2 }, new[] { "Betulo", "Salahlo", "Kasuslo" }.Select (Pref));
		Assert.True (Tampak ("right picture") && Tampak ("reveal") && !Tampak ("wrong picture"));
		Assert.NotNull (Adegan ("LaguBetul"));
		Assert.Equal (new[] { "cube " + betul }, new[] { "cube A", "cube B", "cube C" }.Where (Tampak));
		Assert.False (Tampak ("A") || Tampak ("B") || Tampak ("C") || Tampak ("clock"));
		var kasus = Adegan ("Tumbila Salah");
		Jalan (2.7f);
		Assert.NotSame (kasus, kasus = Adegan ("Tumbila Salah"));

		Jalan (7f);
		betul = Betul ();
		Play.Klik (Salah ());
		Assert.Equal (new[] { 1, 1, 3 }, new[] { "Betulo", "Salahlo", "Kasuslo" }.Select (Pref));
		Assert.True (Tampak ("wrong picture") && Tampak ("reveal") && !Tampak ("right picture"));
		Assert.NotNull (Adegan ("LaguSalah"));
		Assert.Equal (new[] { "cube " + betul }, new[] { "cube A", "cube B", "cube C" }.Where (Tampak));
		// A wrong answer holds the case longer: it is still there after 2.7 s and gone by 4.1 s.
		Jalan (2.7f);
		Assert.Same (kasus, Adegan ("Tumbila Salah"));
		Jalan (1.4f);
		Assert.NotSame (kasus, Adegan ("Tumbila Salah"));
	}

	[Fact]
	public void ClockCountsDownTicksAndRunsOut ()
	{
		Mulai ("easy");
		Jalan (9.6f);
		Assert.Equal ("68", Tulisan ("clock"));
		Assert.Equal (new[] { 2, 68 }, new[] { "TimeSkore", "SisaWaktu" }.Select (Pref));
		// The clock reaches 2 while still on case 1. Running out then counts as wrong and moves
		// Kasuslo to 2.
		Tunggu (() => Tulisan ("clock") == "2");
		Assert.Equal (new[] { 0, 1 }, new[] { "Salahlo", "Kasuslo" }.Select (Pref));
		Tunggu (() => Pref ("Salahlo") == 1);
		Assert.Equal ("1", Tulisan ("clock"));
		Assert.Equal (2, Pref ("Kasuslo"));
		var suara = Adegan ("Start").objects.Select (o => o.name).ToList ();
		Assert.Equal (new[] { 3, 1 }, new[] { "tick(Clone)", "alarm(Clone)" }.Select (n => suara.Count (s => s == n)));
		Tunggu (() => Tulisan ("case number") == "2");
		// Running out loads no wrong-answer sound scene, unlike a wrong click.
		Assert.Null (Adegan ("LaguSalah"));
	}

	[Fact]
	public void NextCaseAddsTheTimesScoresAndKeepsTheBest ()
	{
		Mulai ("easy");
		Jalan (9.6f);
		Play.Klik (Betul ());
		Jalan (2.7f);
		// With prefs empty at the start, each best value takes this first case's value.
		Assert.Equal (new[] { 2, 68, 968, 1, 0, 2 },
			new[] { "jumlahTimeSkore", "jumlahSisaWaktu", "KambingMaks", "BetulMaks", "SalahMaks", "WaktuMaks" }.Select (Pref));
		Assert.Null (Adegan ("LaguBetul"));
		Assert.Equal ("2", Tulisan ("case number"));
	}

	[Fact]
	public void EasyGameEndsAfter7CasesInGameAbisShowingTheBestAndThisGame ()
	{
		PlayerPrefs.SetInt ("KambingMaks", 99999);
		PlayerPrefs.SetInt ("BetulMaks", 9);
		PlayerPrefs.SetInt ("SalahMaks", 2);
		PlayerPrefs.SetInt ("WaktuMaks", 55);
		Assert.Equal (7, Permainan ("easy", Salah));
		// An all-wrong game of 7 cases leaves every higher earlier best in place; the time shown
		// equals the stored total.
		Assert.Equal (new[] { "9", "2", "55", "0", "7", Pref ("jumlahTimeSkore").ToString () },
			new[] { "best right", "best wrong", "best time", "right", "wrong", "time" }.Select (Tulisan));
		Play.Klik ("skip");
		Assert.Null (Adegan ("Game Abis"));
		Assert.NotNull (Adegan ("End"));
	}

	[Fact]
	public void BestGameOutlivesTheRunAndIsReplacedOnlyWhenBeaten ()
	{
		Permainan ("easy", Betul);
		Play.Klik ("skip");
		Jalan (2f);
		// The file holds the value once Application.Quit has run after End, which is why the 2 s
		// wait is needed.
		Assert.Contains ("BetulMaks=7", File.ReadAllLines (PlayerPrefs.path));
		foreach (var adegan in SceneManager.loaded.ToList ())
			SceneManager.UnloadScene (adegan.name);
		// Assigning path its own value drops the cache, so the next read comes from the file as in
		// a new run.
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal (7, Pref ("BetulMaks"));

		Permainan ("easy", Salah);
		Assert.Equal (new[] { "7", "0" }, new[] { "best right", "right" }.Select (Tulisan));
		Play.Klik ("skip");
		Permainan ("normal", Betul);
		Assert.Equal (new[] { "11", "11" }, new[] { "best right", "right" }.Select (Tulisan));
	}

	[Fact]
	public void GameAbisGoesToTheEndBy23_2sAndTheGameQuits1_6sLater ()
	{
		bool keluar = false;
		Action berhenti = () => keluar = true;
		// The handler is removed before the assert so that a failure cannot leave it on the static
		// event for later tests.
		Application.quitting += berhenti;
		Permainan ("easy", Betul);
		Jalan (23f);
		Assert.NotNull (Adegan ("Game Abis"));
		Jalan (0.3f);
		Assert.NotNull (Adegan ("End"));
		Jalan (1.4f);
		Assert.False (keluar);
		Jalan (0.3f);
		Application.quitting -= berhenti;
		Assert.True (keluar);
	}

	[Fact]
	public void NormalGameHas11CasesAndBannersOnCases3_4_7And10 ()
	{
		var layar = Console.Out;
		var keluaran = new StringWriter ();
		// Any output printed during a case counts as a banner for that case. Kasuslo is read
		// before the case gives its number.
		Console.SetOut (keluaran);
		var iklan = new List<int> ();
		try {
			Mulai ("normal");
			while (Adegan ("Game Abis") == null) {
				int kasus = Pref ("Kasuslo"), sebelum = keluaran.ToString ().Length;
				Kasus (Betul);
				if (keluaran.ToString ().Length > sebelum)
					iklan.Add (kasus);
			}
		} finally {
			// Restores the console even when the game throws, so later tests print normally.
			Console.SetOut (layar);
		}
		Assert.Equal (11, Pref ("Betulo"));
		Assert.Equal (new[] { 3, 4, 7, 10 }, iklan);
		Assert.Contains ("key solvilix-android, BOTTOM CENTER FIT_AD_SIZE", keluaran.ToString ());
	}

	[Fact]
	public void QuitOnAnEvenCaseRunsSimulasiDuaToTheEnd ()
	{
		Mulai ("easy");
		Jalan (1f);
		// Quit on case 1 leaves the case in place. On case 2 it unloads the case and loads
		// Simulasi Dua.
		Play.Klik ("quit");
		Assert.NotNull (Adegan ("Tumbila Salah"));
		Kasus (Betul);
		Jalan (1f);
		Play.Klik ("quit");
		Assert.Null (Adegan ("Tumbila Salah"));
		var kubus = Benda ("cube").transform;
		Jalan (11.6f);
		Assert.Equal (diam, kubus.rotation);
		Jalan (4f);
		// The Simulasi Dua cube turns about x alone first, then starts moving along x.
		Assert.True (kubus.rotation.x != 0 && kubus.rotation.y == 0 && kubus.rotation.z == 0);
		Assert.Equal (0f, kubus.position.x);
		Jalan (1f);
		Assert.NotEqual (0f, kubus.position.x);
		Play.Klik ("skip");
		Jalan (0.04f);
		Assert.Null (Adegan ("Simulasi Dua"));
		Assert.NotNull (Adegan ("End"));
	}

	[Fact]
	public void MovingPiecesMoveTurnAndGoOnTheirTimers ()
	{
		SceneManager.LoadScene (0, LoadSceneMode.Additive);
		Jalan (1.2f);
		var making = new[] { "MakingSatu", "MakingDua" }.Select (n => Benda (n).transform).ToList ();
		Assert.All (making, m => Assert.Equal (diam, m.rotation));
		var benda = new[] { "PertaMox", "GerakOut", "GerakSatuOut", "PutarPintar" }.Select (n => Benda (n).transform).ToList ();
		Jalan (1.3f);
		Assert.All (making, m => Assert.NotEqual (diam, m.rotation));
		Jalan (1.2f);
		Assert.Null (Benda ("DestroyDepan"));
		Assert.True (benda[0].position.y > 0 && benda[3].position.x != 0);
		Jalan (2.6f);
		Assert.Null (Benda ("PertaMox"));
		Assert.True (benda[1].position.y > 0 && benda[2].position.y < 0);
		Jalan (11.3f);
		Assert.Null (Benda ("GerakSatuOut"));

		Play.Klik ("easy");
		Jalan (5.3f);
		// Repeating the right letter three times names the one Destroy object that should still be
		// present.
		Assert.Equal (new[] { "Destroy" + new string (Betul ()[0], 3) }, new[] { "DestroyAAA", "DestroyBBB", "DestroyCCC" }.Where (n => Benda (n) != null));
	}
}
