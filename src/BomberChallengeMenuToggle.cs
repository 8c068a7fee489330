/*
 * Keeps three profile toggles mutually exclusive and shows the chosen profile's texture. Start
 * selects profile 1. Each Update then resolves the toggles in order 1, 2, 3. It compares each
 * toggle with its static Perfil flag from the previous frame to tell a newly switched-on toggle
 * from the one already selected, which it then clears.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BomberChallengeMenuToggle : MonoBehaviour
{
	public Toggle TogglePerfil1;
	public Toggle TogglePerfil2;
	public Toggle TogglePerfil3;
	public bool ThisIsTogglePerfil1;
	public bool ThisIsTogglePerfil2;
	public bool ThisIsTogglePerfil3;
	[NonSerialized]
	public static bool Perfil1;
	[NonSerialized]
	public static bool Perfil2;
	[NonSerialized]
	public static bool Perfil3;
	public RawImage PerfilImage;
	public Texture Perfil1Image;
	public Texture Perfil2Image;
	public Texture Perfil3Image;

	public virtual void Start ()
	{
		if (gameObject.name == "TogglePerfil1")
			ThisIsTogglePerfil1 = true;
		if (gameObject.name == "TogglePerfil2")
			ThisIsTogglePerfil2 = true;
		if (gameObject.name == "TogglePerfil3")
			ThisIsTogglePerfil3 = true;
		// Profile 1 is the default selection when the menu starts.
		TogglePerfil1.isOn = true;
		TogglePerfil2.isOn = false;
		TogglePerfil3.isOn = false;
	}

	public virtual void Update ()
	{
		bool isChecked = true;
		// Profile 1 stays only if neither toggle 2 nor toggle 3 was just turned on (isOn while its
		// flag is still false). For example, with profile 1 selected and toggle 2 clicked, this
		// test fails and clears toggle 1, so the next block picks profile 2.
		if (TogglePerfil1.isOn == isChecked && !(TogglePerfil2.isOn && !Perfil2) && !(TogglePerfil3.isOn && !Perfil3)) {
			PerfilImage.texture = Perfil1Image;
			TogglePerfil2.isOn = false;
			TogglePerfil3.isOn = false;
			Perfil1 = true;
		} else {
			TogglePerfil1.isOn = false;
			Perfil1 = false;
		}
		if (TogglePerfil2.isOn == isChecked && !(TogglePerfil3.isOn && !Perfil3)) {
			PerfilImage.texture = Perfil2Image;
			TogglePerfil1.isOn = false;
			TogglePerfil3.isOn = false;
			Perfil2 = true;
		} else {
			TogglePerfil2.isOn = false;
			Perfil2 = false;
		}
		// Toggle 3 is checked last, so a newly turned-on toggle 3 needs no extra test here; the
		// earlier blocks have already yielded to it.
		if (TogglePerfil3.isOn == isChecked) {
			PerfilImage.texture = Perfil3Image;
			TogglePerfil2.isOn = false;
			TogglePerfil1.isOn = false;
			Perfil3 = true;
		} else {
			TogglePerfil3.isOn = false;
			Perfil3 = false;
		}
	}
}
