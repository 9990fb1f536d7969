// Small working replacement for Easy Save 2 (ES2): values are kept in a plain save file, one
// "key<TAB>value" line each, so a value saved is still there on the next run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

public static class ES2
{
	public static string savePath = Path.Combine(AppContext.BaseDirectory, "ES2.txt");

	public static bool Exists(string key)
	{
		return Read().ContainsKey(key);
	}

	public static void Save<T>(T value, string key)
	{
		Dictionary<string, string> values = Read();
		values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
		List<string> lines = new List<string>();
		foreach(KeyValuePair<string, string> pair in values)
			lines.Add(pair.Key + "\t" + pair.Value);
		File.WriteAllLines(savePath, lines);
	}

	public static T Load<T>(string key)
	{
		string text;
		if(!Read().TryGetValue(key, out text))
			throw new KeyNotFoundException("ES2: nothing is saved under \"" + key + "\"");
		return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
	}

	static Dictionary<string, string> Read()
	{
		Dictionary<string, string> values = new Dictionary<string, string>();
		if(File.Exists(savePath))
		{
			foreach(string line in File.ReadAllLines(savePath))
			{
				int tab = line.IndexOf('\t');
				values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}
		return values;
	}
}
