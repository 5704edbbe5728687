/*
 * Awake caches the raw options text and one language's text in static fields, then fills LogGui
 * with that text's key/value pairs for Conf.GetLocalGUIString. These assignments must come before
 * the Conf calls, which read the static fields.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Localisation : MonoBehaviour
	{
		
		public Languages language;
		
		public List<TwoStrings> LogGui = new List<TwoStrings> ();
		public TextAsset option; //txt
		public TextAsset ru; //txt
		public TextAsset en; //txt
		private static Dictionary<string,int> n;
		public static string getStringOptions;
		public static string getStringLocal;	
		
		void Awake() {
		Application.targetFrameRate = 60;
			getStringOptions = option.text;
			// Any system language other than English loads the Russian text, so German also gets
			// Russian.
			string getLanguage = Application.systemLanguage.ToString();
			if (getLanguage.Equals("English")) {
				getStringLocal = en.text;
			} else {
				getStringLocal = ru.text;
			}
		string lang = Conf.GetOption ("Language");
		string str_Lang;
		// Only "Russian" selects ru; "en", a missing option or any other value selects en.
		switch (lang) {
        case "en":
				language = Languages.en;
				str_Lang="en";				
				break;
			case "Russian":
				language = Languages.ru;
				str_Lang="ru";				
				break;
			default:
				language = Languages.en;
				str_Lang="en";				
				break;
		}
		LogGui = Conf.ReadLangFile (str_Lang,"GUI.txt");
		
		}
		
		
		// Update is called once per frame
		void Update ()
		{
		
		}
	}
