/*
 * Runs a four-function calculator whose display is the UILabel on this same GameObject, with each
 * key wired to one public method. Digit and point keys build up the display text. An operator key
 * stores that text in hesap1, shows it with the operator sign on labels found by name, and resets
 * the display to 0 for the second operand. Esittir and Yuzde parse the operand strings as doubles,
 * write the result back as text and clear the pending operator, while the memory keys keep a
 * running total in memory. The keys share state only through the string fields below.
 */
using UnityEngine;
using System;

public class Tus : MonoBehaviour
{
	
	/// <summary>
	/// First operand as text, taken from the display when an operator is pressed or from the result
	/// when equals is repeated.
	/// </summary>
	public string hesap1;
	/// <summary>
	/// Pending operation name (topla, cikar, carp or bol); empty means none is pending, as after
	/// Esittir, Yuzde or Sifirla.
	/// </summary>
	public string islem;
	/// <summary>
	/// "1" from an operator press until the first key of the second operand, "0" otherwise; it
	/// keeps a second operator press from overwriting hesap1.
	/// </summary>
	public string ilktus;
	/// <summary>
	/// Second operand; it stays empty between calculations, which Esittir's normal branch requires.
	/// </summary>
	public string hesap2;
	
	/// <summary>
	/// The label fields are reassigned from GameObject.Find each time a method uses them.
	/// </summary>
	public UILabel ilketiket;
	public UILabel islemetiket;
	public UILabel ikincietiket;
	public UILabel hafizaetiket;
	public UILabel kontroletiket;
	public UILabel logetiket;
	
	/// <summary>
	/// Last key pressed; digits read its first character with Substring(0,1), so it must never be
	/// empty.
	/// </summary>
	public string sontus;
	/// <summary>
	/// Memory total as text, parsed and turned back into a string on every M+ and M-.
	/// </summary>
	public string memory = "0";

	void Start ()
	{
		// Both values must be set before the first digit, since the digit methods compare ilktus
		// and take a substring of sontus.
		ilktus = "0";
		sontus = "yok";
	}

	/// <summary>
	/// Appends a digit; Tus2 to Tus9 repeat these steps. Example: display 12, then + (display 0,
	/// ilktus 1), then 3: the first test resets ilktus, the 0 is dropped and the display reads 3.
	/// </summary>
	public void Tus1 ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (islem != "" && ilktus == "1") {
				ekran.text = "0";
				ilktus = "0"; }
		// After 2+3= the display shows 5 with sontus esittir, so typing 4 calls Sifirla first and
		// gives 4 instead of 54.
		if (islem == "" && ilktus == "0") {
			// The m test matches the memory keys marti, meksi, mr and mc.
			if (sontus == "esittir" || sontus == "yuzde" || sontus.Substring(0,1) == "m") {
			Sifirla (); }}
		// A lone 0 is replaced, not extended, so 0 then 7 gives 7 instead of 07.
		if (ekran.text == "0") {
			ekran.text = ""; }
		ekran.text = ekran.text + "1";
		sontus = "sayi";
	}
		
	public void Tus2 ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (islem != "" && ilktus == "1") {
				ekran.text = "0";
				ilktus = "0"; }
		if (islem == "" && ilktus == "0") {
			if (sontus == "esittir" || sontus == "yuzde" || sontus.Substring(0,1) == "m") {
			Sifirla (); }}
		if (ekran.text == "0") {
			ekran.text = ""; }
		ekran.text = ekran.text + "2";
		sontus = "sayi";
	}
		
	public void Tus3 ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (islem != "" && ilktus == "1") {
				ekran.text = "0";
				ilktus = "0"; }
		if (islem == "" && ilktus == "0") {
			if (sontus == "esittir" || sontus == "yuzde" || sontus.Substring(0,1) == "m") {
			Sifirla (); }}
		if (ekran.text == "0") {
			ekran.text = ""; }
		ekran.text = ekran.text + "3";
		sontus = "sayi";
	}
		
	public void Tus4()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (islem != "" && ilktus == "1") {
				ekran.text = "0";
				ilktus = "0"; }
		if (islem == "" && ilktus == "0") {
			if (sontus == "esittir" || sontus == "yuzde" || sontus.Substring(0,1) == "m") {
			Sifirla (); }}
		if (ekran.text == "0") {
			ekran.text = ""; }
		ekran.text = ekran.text + "4";
		sontus = "sayi";
	}
		
	public void Tus5()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (islem != "" && ilktus == "1") {
				ekran.text = "0";
				ilktus = "0"; }
		if (islem == "" && ilktus == "0") {
			if (sontus == "esittir" || sontus == "yuzde" || sontus.Substring(0,1) == "m") {
			Sifirla (); }}
		if (ekran.text == "0") {
			ekran.text = ""; }
		ekran.text = ekran.text + "5";
		sontus = "sayi";
	}
		
	public void Tus6 ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (islem != "" && ilktus == "1") {
				ekran.text = "0";
				ilktus = "0"; }
		if (islem == "" && ilktus == "0") {
			if (sontus == "esittir" || sontus == "yuzde" || sontus.Substring(0,1) == "m") {
			Sifirla (); }}
		if (ekran.text == "0") {
			ekran.text = ""; }
		ekran.text = ekran.text + "6";
		sontus = "sayi";
	}
		
	public void Tus7 ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (islem != "" && ilktus == "1") {
				ekran.text = "0";
				ilktus = "0"; }
		if (islem == "" && ilktus == "0") {
			if (sontus == "esittir" || sontus == "yuzde" || sontus.Substring(0,1) == "m") {
			Sifirla (); }}
		if (ekran.text == "0") {
			ekran.text = ""; }
		ekran.text = ekran.text + "7";
		sontus = "sayi";
	}
		
	public void Tus8 ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (islem != "" && ilktus == "1") {
				ekran.text = "0";
				ilktus = "0"; }
		if (islem == "" && ilktus == "0") {
			if (sontus == "esittir" || sontus == "yuzde" || sontus.Substring(0,1) == "m") {
			Sifirla (); }}
		if (ekran.text == "0") {
			ekran.text = ""; }
		ekran.text = ekran.text + "8";
		sontus = "sayi";
	}
		
	public void Tus9 ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (islem != "" && ilktus == "1") {
				ekran.text = "0";
				ilktus = "0"; }
		if (islem == "" && ilktus == "0") {
			if (sontus == "esittir" || sontus == "yuzde" || sontus.Substring(0,1) == "m") {
			Sifirla (); }}
		if (ekran.text == "0") {
			ekran.text = ""; }
		ekran.text = ekran.text + "9";
		sontus = "sayi";
	}
		
	public void Tus0 ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (islem != "" && ilktus == "1") {
				ekran.text = "0";
				ilktus = "0"; }
		if (islem == "" && ilktus == "0") {
			if (sontus == "esittir" || sontus == "yuzde" || sontus.Substring(0,1) == "m") {
			Sifirla (); }}
		// Zero is appended only to a display other than 0, so repeated zeros stay one 0, while 0.
		// still becomes 0.0.
		if (ekran.text != "0") {
			ekran.text = ekran.text + "0"; }
		sontus = "sayi";
	}
		
	/// <summary>
	/// Sets addition as the pending operation; Cikar, Carp and Bol run the same steps with their
	/// own name and sign.
	/// </summary>
	public void Topla ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		// Chaining: with 3 + 4 entered, pressing + again first computes 7, which then becomes
		// hesap1.
		if (ilktus == "0" && ekran.text != "" && islem != "") {
			Esittir();	}
		// When ilktus is already 1, hesap1 is kept, so pressing + then - only swaps the operator
		// and computes nothing.
		if (ilktus == "0" && ekran.text != "") { hesap1 = ekran.text; 
		ilktus = "1"; }
		if (ekran.text != "") { islem = "topla";
		ilketiket = GameObject.Find ("birincisayi").GetComponent<UILabel>();
		ilketiket.text = hesap1;
		islemetiket = GameObject.Find ("islem").GetComponent<UILabel>();
		islemetiket.text = "+";
		ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
		ikincietiket.text = "";
		}
		// These lines run even when the block above is skipped, so they rely on islemetiket having
		// been found earlier.
		islem = "topla";
		islemetiket.text = "+";
		ekran.text = "0";
		sontus = "topla";
	}
		
	public void Cikar ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (ilktus == "0" && ekran.text != "" && islem != "") {
			Esittir();	}
		if (ilktus == "0" && ekran.text != "") { hesap1 = ekran.text; 
			ilktus = "1"; }
		if (ekran.text != "") { islem = "cikar";
			ilketiket = GameObject.Find ("birincisayi").GetComponent<UILabel>();
			ilketiket.text = hesap1;
			islemetiket = GameObject.Find ("islem").GetComponent<UILabel>();
			islemetiket.text = "-";
			ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
			ikincietiket.text = "";
		}
		islem = "cikar";
		islemetiket.text = "-";
		ekran.text = "0";
		sontus = "cikar";
	}
		
	public void Carp ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (ilktus == "0" && ekran.text != "" && islem != "") {
			Esittir();	}
		if (ilktus == "0" && ekran.text != "") { hesap1 = ekran.text; 
			ilktus = "1"; }
		if (ekran.text != "") { islem = "carp";
			ilketiket = GameObject.Find ("birincisayi").GetComponent<UILabel>();
			ilketiket.text = hesap1;
			islemetiket = GameObject.Find ("islem").GetComponent<UILabel>();
			islemetiket.text = "x";
			ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
			ikincietiket.text = "";
		}
		islem = "carp";
		islemetiket.text = "x";
		ekran.text = "0";
		sontus = "carp";
	}
		
	public void Bol ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (ilktus == "0" && ekran.text != "" && islem != "") {
			Esittir();	}
		if (ilktus == "0" && ekran.text != "") { hesap1 = ekran.text; 
			ilktus = "1"; }
		if (ekran.text != "") { islem = "bol";
			ilketiket = GameObject.Find ("birincisayi").GetComponent<UILabel>();
			ilketiket.text = hesap1;
			islemetiket = GameObject.Find ("islem").GetComponent<UILabel>();
			// The sign written here is what Esittir's repeat branch tests to pick division.
			islemetiket.text = "÷";
			ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
			ikincietiket.text = "";
		}
		islem = "bol";
		islemetiket.text = "÷";
		ekran.text = "0";
		sontus = "bol";
	}
		
	/// <summary>
	/// Finishes the pending calculation, or repeats the last one when pressed twice in a row.
	/// </summary>
	public void Esittir ()
	{
		ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
		ilketiket = GameObject.Find ("birincisayi").GetComponent<UILabel>();
		UILabel ekran = GetComponent<UILabel> ();
		// Repeat branch: after 2+3=5 the second label holds 3, so pressing = again computes 5+3=8
		// with the sign still shown in islemetiket.
		if (islem == "" && ilktus == "0"&& sontus == "esittir") {
			ilketiket.text = ekran.text;
			hesap1 = ekran.text;
			hesap2 = ikincietiket.text;
			if (islemetiket.text == "÷"){
				islem = "bol";
				sontus = "bol";
				ekran.text = ((double.Parse (hesap1)) / (double.Parse (hesap2))).ToString();
			}
			if (islemetiket.text == "x"){
				islem = "carp";
				sontus = "carp";
				ekran.text = ((double.Parse (hesap1)) * (double.Parse (hesap2))).ToString();
			}
			if (islemetiket.text == "-"){
				islem = "cikar";
				sontus = "cikar";
				ekran.text = ((double.Parse (hesap1)) - (double.Parse (hesap2))).ToString();
			}
			if (islemetiket.text == "+"){
				islem = "topla";
				sontus = "topla";
				ekran.text = ((double.Parse (hesap1)) + (double.Parse (hesap2))).ToString();
			}
			// Every path out of Esittir leaves ilktus 0, islem and hesap2 empty, and sontus
			// esittir, so a following digit starts a new calculation.
			ilktus = "0";
			islem = "";
			hesap2 = "";
			sontus = "esittir";
			return; }
		ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
		// Nothing happens right after an operator (ilktus 1) or once a result has filled the
		// second label.
		if (ilktus == "0" && hesap1 != "" && hesap2 == "" && ikincietiket.text == ""){
			hesap2 = ekran.text;
			if (islem == "topla"){
			ekran.text = ((double.Parse (hesap1)) + (double.Parse (hesap2))).ToString(); }
			if (islem == "cikar"){
			ekran.text = ((double.Parse (hesap1)) - (double.Parse (hesap2))).ToString(); }
			if (islem == "carp"){
			ekran.text = ((double.Parse (hesap1)) * (double.Parse (hesap2))).ToString(); }
			if (islem == "bol"){
			// Dividing by zero gives infinity or NaN as a double rather than an exception.
			ekran.text = ((double.Parse (hesap1)) / (double.Parse (hesap2))).ToString(); }
			// The second operand stays on its label so a repeated = can reuse it.
			ikincietiket.text = hesap2;
			ilktus = "0";
			islem = "";
			hesap2 = "";
			sontus = "esittir";
		}
	}
		
	/// <summary>
	/// Applies the display as a percentage of hesap1 using the pending operation and then ends the
	/// calculation.
	/// </summary>
	public void Yuzde ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		hesap2 = ekran.text;
		ilketiket = GameObject.Find ("birincisayi").GetComponent<UILabel>();
		islemetiket = GameObject.Find ("islem").GetComponent<UILabel>();
		ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
		// Example: 200 + 10 % gives 200 + 200*10/100 = 220; with - it gives 180.
		if (islem == "topla"){
			islemetiket.text = "+%";
			ekran.text = ((double.Parse(hesap1)) + ((double.Parse(hesap1)) * (double.Parse(hesap2))) / 100d).ToString();
		}
		if (islem == "cikar"){
			islemetiket.text = "-%";
			ekran.text = ((double.Parse(hesap1)) - ((double.Parse(hesap1)) * (double.Parse(hesap2))) / 100d).ToString();
		}
		// Example: 200 x 10 % gives 200*10/100 = 20.
		if (islem == "carp"){
			islemetiket.text = "X%";
			ekran.text = ((double.Parse(hesap1) * double.Parse(hesap2)) / 100d).ToString();
		}
		// Example: 200 ÷ 10 % gives 200*100/10 = 2000.
		if (islem == "bol"){
			islemetiket.text = "÷%";
			ekran.text = ((double.Parse(hesap1) * 100d) / (double.Parse(hesap2))).ToString();
		}
		ilketiket.text = hesap1;
		ikincietiket.text = hesap2;
		ilktus = "0";
		islem = "";
		hesap2 = "";
		// Setting sontus to yuzde makes a following digit clear everything, and it also stops
		// Esittir from taking its repeat branch.
		sontus = "yuzde";
	}
		
	/// <summary>
	/// Clears the entry, operands, operator and the three labels; memory and its M indicator are
	/// left as they are.
	/// </summary>
	public void Sifirla ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		ekran.text = "0";
		islem = "";
		hesap1 = "";
		hesap2 = "";
		ilktus = "0";
		ilketiket = GameObject.Find ("birincisayi").GetComponent<UILabel>();
		ilketiket.text = "";
		islemetiket = GameObject.Find ("islem").GetComponent<UILabel>();
		islemetiket.text = "";
		ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
		ikincietiket.text = "";
		sontus = "yok";
	}
		
	/// <summary>
	/// Backspace: 12 becomes 1, then 0 once the text is empty. The operator state is not changed.
	/// </summary>
	public void Sil ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (ekran.text.Length > 0) {
			ekran.text = ekran.text.Remove (ekran.text.Length - 1, 1);
		}
		sontus = "sil";
		if (ekran.text.Length == 0) {
			ekran.text = "0"; }
	}
		
	public void Isaret ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		if (ekran.text.Length > 0) {
		// Negates by parsing and formatting again, so 12 becomes -12 and 5. becomes -5, losing the
		// point.
		ekran.text = (0d - (double.Parse (ekran.text))).ToString ();
		}
	}

	public void Nokta()
	{
		UILabel ekran = GetComponent<UILabel> ();
		// Setting ilktus here means that after an operator a point extends the 0 the operator
		// left, giving 0., and the next digit appends to it instead of clearing it. This happens
		// even when the point itself is refused.
		ilktus = "0";
		// The text is unchanged by Replace only when it has no "." yet, so a second point is never
		// added.
		// A refused point leaves sontus as it was, so a digit after a result still starts anew.
		if (ekran.text == ekran.text.Replace (".", "") && sontus != "esittir" && sontus != "yuzde") {
			ekran.text = ekran.text + ".";
			sontus = "nokta";
		}
	}
		
	public void Marti ()
	{
		UILabel ekran = GetComponent<UILabel> ();
		hafizaetiket = GameObject.Find ("hafiza").GetComponent<UILabel>();
		hafizaetiket.text = "M";
		ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
		// An empty second label means a calculation may be pending, so Esittir runs first. With
		// 2+3 entered, M+ adds 5.
		if (ikincietiket.text == ""){ Esittir (); }
		// Example: memory 0 and display 5 gives memory 5.
		memory = ((double.Parse (ekran.text))+(double.Parse (memory))).ToString();
		sontus = "marti";
	}
		
	public void Meksi ()
	{
		hafizaetiket = GameObject.Find ("hafiza").GetComponent<UILabel>();
		hafizaetiket.text = "M";
		UILabel ekran = GetComponent<UILabel> ();
		ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
		// Same pending-calculation step as Marti before the display is subtracted from memory.
		if (ikincietiket.text == ""){ Esittir (); }
		memory = ((double.Parse (memory)) - (double.Parse (ekran.text))).ToString ();
		sontus = "meksi";
	}
		
	public void MR ()
	{
		hafizaetiket = GameObject.Find ("hafiza").GetComponent<UILabel>();
		UILabel ekran = GetComponent<UILabel> ();
		// The memory text is shown exactly as the last M+ or M- formatted it.
		ekran.text = memory;
		sontus = "mr";
		// The recalled value acts as a new first entry. Because sontus is "mr", typing a digit
		// next clears it. The pending operator is dropped with its labels.
		ilktus = "0";
		islem = "";
		ilketiket = GameObject.Find ("birincisayi").GetComponent<UILabel>();
		ilketiket.text = "";
		islemetiket = GameObject.Find ("islem").GetComponent<UILabel>();
		islemetiket.text = "";
		ikincietiket = GameObject.Find ("ikincisayi").GetComponent<UILabel>();
		ikincietiket.text = "";
	}
		
	public void MC ()
	{
		// Resets the total to 0 and hides the M indicator that Marti and Meksi turned on.
		memory = "0";
		sontus = "mc"; 
		hafizaetiket = GameObject.Find ("hafiza").GetComponent<UILabel>();
		hafizaetiket.text = "";
	}
}
