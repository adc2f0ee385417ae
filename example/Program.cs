// The start: Unity's part and no more. It loads the scene, sends Start, passes each button press
// read from standard input to Tus, and prints the labels after each press.
using System;
using UnityEngine;

public static class Program
{
	static string[] labels = { "hafiza", "birincisayi", "islem", "ikincisayi" };

	// The scene that Tus needs: the named labels, and the display's object carrying its UILabel,
	// which shows "0", and Tus. Returns the display's object.
	public static GameObject LoadScene ()
	{
		foreach (string name in labels) {
			new GameObject (name).AddComponent<UILabel> (); }
		GameObject ekran = new GameObject ("ekran");
		ekran.AddComponent<UILabel> ().text = "0";
		ekran.AddComponent<Tus> ();
		ekran.SendMessage ("Start");
		return ekran;
	}

	// The texts of hafiza, birincisayi, islem, ikincisayi and the display, separated by tabs.
	public static string Labels (GameObject ekran)
	{
		string line = "";
		foreach (string name in labels) {
			line = line + GameObject.Find (name).GetComponent<UILabel> ().text + "\t"; }
		return line + ekran.GetComponent<UILabel> ().text;
	}

	public static void Main ()
	{
		GameObject ekran = LoadScene ();
		foreach (string word in Console.In.ReadToEnd ().Split ((char[]) null, StringSplitOptions.RemoveEmptyEntries)) {
			if (ekran.SendMessage (word)) {
				Console.WriteLine (word + "\t" + Labels (ekran));
			} else {
				Console.WriteLine (word + "\thas no receiver"); }
		}
	}
}
