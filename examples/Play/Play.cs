// The start: does Unity's part for Solvilix on the stand-in engine in stubs/. Its build list puts the game's scripts
// on blank placeholder objects, scene by scene; it loads scene 0 and runs frames of 0.02 s in real time until the game quits;
// a typed line clicks the button of that name while it is on screen; and in place of a renderer it prints what changes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Play
{
	/// <summary>
	/// Names of the nine public GameObject fields of the Tampil scripts; each gets one of the nine
	/// dice placeholders, in this order.
	/// </summary>
	static readonly string[] urutan = { "pertama", "kedua", "ketiga", "keempat", "kelima", "keenam", "ketujuh", "kedelapan", "kesembilan" };
	/// <summary>
	/// Keyed by object, not name, so two buttons with one name in different scenes stay apart.
	/// </summary>
	static readonly Dictionary<GameObject, Action> tombol = new Dictionary<GameObject, Action> ();
	static GameObject detik, alarm;
	static GameObject[] dadu;

	public static void Main ()
	{
		Muat ();
		var ketikan = new ConcurrentQueue<string> ();
		// Console.ReadLine blocks, so it runs on its own thread. Lines wait in the queue and are
		// clicked on the main thread between frames. Being a background thread, it doesn't keep
		// the process alive once the loop ends.
		new Thread (() => {
			string baris;
			while ((baris = Console.ReadLine ()) != null)
				ketikan.Enqueue (baris.Trim ());
		}) { IsBackground = true }.Start ();
		bool main = true;
		// Ends the loop after the frame in which the game quits.
		Application.quitting += () => main = false;
		SceneManager.LoadScene (0, LoadSceneMode.Additive);
		var jam = Stopwatch.StartNew ();
		for (long frame = 1; main; frame++) {
			while (ketikan.TryDequeue (out var baris))
				Klik (baris);
			Engine.Frame ();
			Gambar ();
			// Frame n is due n × 20 ms after start. A late frame is not slept for, so the next
			// ones run back to back until caught up; frame 3 done at 55 ms sleeps 5 ms.
			var tunggu = frame * 20 - jam.ElapsedMilliseconds;
			if (tunggu > 0)
				Thread.Sleep ((int) tunggu);
		}
	}

	// The build list, 0 to 7; the prefabs are blank placeholders in no scene.
	public static void Muat ()
	{
		detik = new GameObject ("tick");
		alarm = new GameObject ("alarm");
		dadu = Enumerable.Range (1, 9).Select (n => new GameObject (n.ToString ())).ToArray ();
		SceneManager.buildList = new (string, Action)[] {
			("Start", () => Pasang<BosPengatur> (Benda ("BosPengatur"))),
			("Simulasi Satu", SimulasiSatu),
			("Simulasi Dua", SimulasiDua),
			("Tumbila Salah", TumbilaSalah),
			("LaguBetul", () => Benda ("right sound")),
			("LaguSalah", () => Benda ("wrong sound")),
			("Game Abis", GameAbis),
			("End", () => Pasang<InternetTewas> (Benda ("InternetTewas"))),
		};
	}

	// A button's name clicks it while it is on screen: active, in a loaded scene.
	public static void Klik (string nama)
	{
		// Copied first, since a click may load or unload scenes. Only the first match is clicked;
		// a hidden button or an unknown name clicks nothing.
		foreach (var benda in SceneManager.loaded.SelectMany (s => s.objects).ToList ())
			if (benda.name == nama && benda.activeInHierarchy && tombol.TryGetValue (benda, out var klik)) {
				klik ();
				return;
			}
		Console.WriteLine ("no button \"" + nama + "\" on screen");
	}

	static void SimulasiSatu ()
	{
		var isian = new Dictionary<string, object> {
			["suaraDetik"] = detik, ["muterYy"] = 1, ["sudutNye"] = 90f, ["muterXxDua"] = 1, ["sudutNyeDua"] = 90f,
		};
		var putar = Pasang<PutarSatu> (Benda ("intro cube"), isian);
		Tombol ("easy", putar.easylima);
		Tombol ("normal", putar.normalsembilan);
		Pasang<PertaMox> (Benda ("PertaMox"));
		Pasang<GerakOut> (Benda ("GerakOut"));
		Pasang<GerakSatuOut> (Benda ("GerakSatuOut"));
		Pasang<MakingSatu> (Benda ("MakingSatu"), isian);
		Pasang<MakingDua> (Benda ("MakingDua"), isian);
		Pasang<PutarPintar> (Benda ("PutarPintar"));
		Pasang<DestroyDepan> (Benda ("DestroyDepan"));
	}

	static void SimulasiDua ()
	{
		var putar = Pasang<PutarDua> (Benda ("cube"));
		Tombol ("skip", putar.panggilTujuh);
	}

	// One case. The answer scripts sit on "case", active from the load; the buttons A, B and C only call them.
	static void TumbilaSalah ()
	{
		var kasus = Benda ("case");
		var jam = Benda ("clock");
		var kanvas = Benda ("quit canvas");
		// Set below; the lambdas read these only at click time, after Pasang has filled them.
		AAButon aa = null;
		BBButon bb = null;
		CCButon cc = null;
		var isian = new Dictionary<string, object> {
			["dominoSatu"] = Benda ("cube A"), ["dominoDua"] = Benda ("cube B"), ["dominoTiga"] = Benda ("cube C"),
			["gapleSatu"] = Tombol ("A", () => aa.destroyer ()), ["gapleDua"] = Tombol ("B", () => bb.destroyer ()),
			["gapleTiga"] = Tombol ("C", () => cc.destroyer ()),
			["gambarBetul"] = Benda ("right picture"), ["gambarSalah"] = Benda ("wrong picture"), ["betulAno"] = Benda ("reveal"),
			["perhitWaktu"] = jam, ["angkaWaktu"] = jam.AddComponent<Text> (), ["suaraDetikSaja"] = detik, ["suaraAlarm"] = alarm,
			["angkaGantiGambar"] = Benda ("case number").AddComponent<Text> (), ["kanvasQuit"] = kanvas,
			["androidKeyDua"] = "solvilix-android",
		};
		// The same button objects under the second set of names.
		isian["tomboLsiA"] = isian["gapleSatu"];
		isian["tomboLsiB"] = isian["gapleDua"];
		isian["tomboLsiC"] = isian["gapleTiga"];
		for (int i = 0; i < 9; i++) {
			isian[urutan[i]] = dadu[i];
			// For i = 0 this is "tidakPertama" = 1. Pasang skips any name the script has no public
			// field for.
			isian["tidak" + char.ToUpper (urutan[i][0]) + urutan[i].Substring (1)] = i + 1;
		}
		Pasang<EnamSembilan> (kasus);
		var tiga = Pasang<TigaSembilan> (kasus);
		aa = Pasang<AAButon> (kasus, isian);
		bb = Pasang<BBButon> (kasus, isian);
		cc = Pasang<CCButon> (kasus, isian);
		Pasang<MunculnyaABC> (kasus, isian);
		Pasang<WatchQuito> (kasus, isian);
		// A child of the quit canvas, so it clicks only while WatchQuito shows the canvas.
		Tombol ("quit", tiga.simmuldua, kanvas);
		Pasang<TimeSkor> (jam, isian);
		Pasang<AngkaKasusKe> (((Text) isian["angkaGantiGambar"]).gameObject, isian);
		var kubus = Benda ("cube");
		Pasang<PutarKubus> (kubus);
		Pasang<TampilSatu> (Benda ("face 1", kubus), isian);
		Pasang<TampilDua> (Benda ("face 2", kubus), isian);
		Pasang<TampilTiga> (Benda ("face 3", kubus), isian);
		Pasang<TampilEmpat> (Benda ("face 4", kubus), isian);
		Pasang<TampilLima> (Benda ("face 5", kubus), isian);
		Pasang<TampilEnam> (Benda ("face 6", kubus), isian);
		Pasang<NongolDi> (Benda ("NongolDi"), isian);
		Pasang<DestroyAAA> (Benda ("DestroyAAA"));
		Pasang<DestroyBBB> (Benda ("DestroyBBB"));
		Pasang<DestroyCCC> (Benda ("DestroyCCC"));
	}

	static void GameAbis ()
	{
		var isian = new Dictionary<string, object> {
			["trueHigh"] = Tulisan ("best right"), ["wrongHigh"] = Tulisan ("best wrong"), ["timeHigh"] = Tulisan ("best time"),
			["trueSkore"] = Tulisan ("right"), ["wrongSkore"] = Tulisan ("wrong"), ["timeSkore"] = Tulisan ("time"),
		};
		var akhir = Pasang<SkoreAkhir> (Benda ("score"), isian);
		Tombol ("skip", akhir.panggilSeven);
	}

	static GameObject Benda (string nama, GameObject induk = null)
	{
		var benda = new GameObject (nama);
		benda.transform.parent = induk?.transform;
		return benda;
	}

	static GameObject Tombol (string nama, Action klik, GameObject induk = null)
	{
		var benda = Benda (nama, induk);
		tombol[benda] = klik;
		return benda;
	}

	static Text Tulisan (string nama) => Benda (nama).AddComponent<Text> ();

	// As the inspector does: each public field whose name is in isian gets that value.
	static T Pasang<T> (GameObject benda, Dictionary<string, object> isian = null) where T : Component, new ()
	{
		var skrip = benda.AddComponent<T> ();
		// Only public fields are filled, and names missing from isian keep their initial values. A
		// value of the wrong type makes SetValue throw.
		foreach (var field in typeof (T).GetFields ())
			if (isian != null && isian.TryGetValue (field.Name, out var nilai))
				field.SetValue (skrip, nilai);
		return skrip;
	}

	static List<Scene> adeganLama = new List<Scene> ();
	static Dictionary<GameObject, string> layarLama = new Dictionary<GameObject, string> ();

	// In place of a renderer: the scenes loaded and unloaded, the objects shown and gone, and new texts, since the last frame.
	static void Gambar ()
	{
		var adegan = SceneManager.loaded.ToList ();
		foreach (var s in adeganLama.Except (adegan))
			Console.WriteLine ("scene unloaded: " + s.name);
		foreach (var s in adegan.Except (adeganLama))
			Console.WriteLine ("scene loaded: " + s.name);
		var layar = SceneManager.loaded.SelectMany (s => s.objects).Where (o => o.activeInHierarchy)
			.ToDictionary (o => o, o => o.GetComponent<Text> ()?.text);
		var tampil = layar.Keys.Where (o => !layarLama.ContainsKey (o)).Select (o => o.name).ToList ();
		// Objects of a scene just unloaded are left out, since the scene line already covers them.
		var hilang = layarLama.Keys.Where (o => !layar.ContainsKey (o) && SceneManager.loaded.Contains (o.scene)).Select (o => o.name).ToList ();
		if (tampil.Count > 0)
			Console.WriteLine ("shown: " + string.Join (", ", tampil));
		if (hilang.Count > 0)
			Console.WriteLine ("gone: " + string.Join (", ", hilang));
		// A text prints when its object first shows or when its text changes.
		foreach (var tulisan in layar.Where (t => t.Value != null && (!layarLama.TryGetValue (t.Key, out var lama) || lama != t.Value)))
			Console.WriteLine (tulisan.Key.name + ": " + tulisan.Value);
		adeganLama = adegan;
		layarLama = layar;
	}
}
