using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Each stage's clear flag and best remaining seconds, by build index 0..500, kept in one file
/// under persistentDataPath.
/// </summary>
public class SaveLoad {

	public class Setting {
		public bool[] stageClearFlag = new bool[501];
		public int[] ScoreTime = new int[501];
	}

	public class SaveData {
		public Setting setting = new Setting();
	}

	static SaveData data;

	// Loaded at first use, so a clear saved right after the start keeps the earlier records.
	public static SaveData Data {
		get {
			if (data == null) Load ();
			return data;
		}
	}

	static string FilePath {
		get { return Path.Combine (Application.persistentDataPath, "SaveData.xml"); }
	}

	public static void Save () {
		Directory.CreateDirectory (Application.persistentDataPath);
		using (var stream = File.Create (FilePath)) {
			new XmlSerializer (typeof(SaveData)).Serialize (stream, Data);
		}
	}

	// Without a file yet, no stage is cleared and every time is 0.
	public static void Load () {
		if (!File.Exists (FilePath)) {
			data = new SaveData ();
			return;
		}
		using (var stream = File.OpenRead (FilePath)) {
			data = (SaveData)new XmlSerializer (typeof(SaveData)).Deserialize (stream);
		}
	}
}
