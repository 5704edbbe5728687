/*
 * Parses key=value text for options and localised GUI strings, and writes a default config file.
 * GetOption and ReadLangFile parse text that Localisation.Awake stores in its static fields, so
 * they only see data after that Awake has run. GetLocalGUIString looks a key up in the LogGui list
 * that Awake builds with ReadLangFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class TwoStrings{
	public string IOString;
	public string TargetString;	
}
public static class Conf {
	public const string CONF_FILE = "Data/Config/config.txt";
	public const string LOC_DIR = "Data/Language/";
	
	//Note: overwrites the config file with default values.
	public static void ResetConfig() {
	  StreamWriter sw = new StreamWriter(CONF_FILE);
	  //Language
	  sw.WriteLine("// Language Settings");
	  sw.WriteLine("Language=en");
	  //Interface
	  sw.WriteLine("// Interface Settings");
	  sw.WriteLine("Theme=3");
	  
	  //Game
	  sw.WriteLine("Hard=3");
	  sw.Close();
	}
	public static void SetOption() {

	}
	/// <summary>
	/// The last line whose text before '=' equals OptionName wins; with no such line the result is
	/// null. For example, "Theme=3" gives "3" for "Theme".
	/// </summary>
	public static string GetOption(string OptionName){
		string input = Localisation.getStringOptions;
		// Splits on '\n'; a trailing '\r' of "\r\n" line endings is trimmed from each line.
		string[] lines = input.Split("\n"[0]);

		string sline;
		char[] ch = new char[] { '=' };
		string returner = null;
		foreach (string line in lines)
		{
			sline = line.TrimEnd('\r');
			string[] sep = sline.Split(ch);
			if (sep[0]==OptionName){
				returner = sep[1];
			}
		}
		return returner;
	}
	public static List<TwoStrings> ReadLangFile(string Lang, string LangFile){
		List<TwoStrings> tmp = new List<TwoStrings>();

		string input = Localisation.getStringLocal;		
		string[] lines = input.Split("\n"[0]);

		string sline;
		char[] ch = new char[] { '=' };


		foreach (string line in lines)
		{
			TwoStrings tpl = new TwoStrings();
			sline = line.TrimEnd('\r');
			// Split at the first '=' only, so a value may itself contain '='.
			string[] sep = sline.Split(ch, 2);
			// Lines without '=' are skipped, while line order and duplicate keys are kept.
			if ((sep.Length > 1)&&(sep[0]!=null)&&(sep[1]!=null)) {
				tpl.IOString=sep[0];
				tpl.TargetString=sep[1];
				tmp.Add(tpl);
			}

		}
		return tmp;
	}
	public static string GetLocalGUIString(string LocalString){
		GameObject menu = GameObject.Find ("MenuSceneController");
		Localisation scriptLoc = (Localisation)menu.GetComponent ("Localisation");	

		List<TwoStrings> Log = scriptLoc.LogGui;

		string tmp = LocalString;

		foreach (TwoStrings s in Log) {

			// Linear scan where a later duplicate key overrides an earlier one; an unknown key
			// comes back unchanged.
			if(s.IOString.Equals(LocalString)){
				tmp = s.TargetString;
			}
		}
		return tmp;
	}
}
