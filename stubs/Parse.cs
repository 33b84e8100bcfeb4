// Stand-in for the Parse SDK and its back end (namespace Parse). Not the SDK: rows are kept per
// class name in memory and, on each save, in parse.txt in Application.persistentDataPath (beside
// playerprefs.txt), read back at the next start; a query filters on the stored values and a count
// counts them. Tasks come back already done.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;

namespace Parse
{
	public class ParseObject
	{
		internal static readonly Dictionary<string, List<ParseObject>> store = new Dictionary<string, List<ParseObject>>();

		private readonly string className;
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public ParseObject(string className)
		{
			this.className = className;
		}

		public object this[string key]
		{
			get { return values[key]; }
			set { values[key] = value; }
		}

		public Task SaveAsync()
		{
			List<ParseObject> rows = Rows(className);
			if (!rows.Contains(this))
				rows.Add(this);
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, List<ParseObject>> table in store)
			{
				foreach (ParseObject row in table.Value)
				{
					string line = table.Key;
					foreach (KeyValuePair<string, object> pair in row.values)
						line += "\t" + PlayerPrefs.Field(pair.Key, pair.Value);
					lines.Add(line);
				}
			}
			File.WriteAllLines(FilePath, lines);
			return Task.CompletedTask;
		}

		internal static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "parse.txt"); }
		}

		/// <summary>The rows of the last save: a line a row, its class name, then key, i or s, value.</summary>
		internal static void Load()
		{
			store.Clear();
			if (!File.Exists(FilePath))
				return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] parts = line.Split('\t');
				ParseObject row = new ParseObject(parts[0]);
				for (int i = 1; i + 2 < parts.Length; i += 3)
					row.values[parts[i]] = PlayerPrefs.Value(parts[i + 1], parts[i + 2]);
				Rows(parts[0]).Add(row);
			}
		}

		public static ParseQuery<ParseObject> GetQuery(string className)
		{
			return new ParseQuery<ParseObject>(className, new Dictionary<string, object>());
		}

		internal static List<ParseObject> Rows(string className)
		{
			if (!store.ContainsKey(className))
				store[className] = new List<ParseObject>();
			return store[className];
		}

		internal bool Matches(Dictionary<string, object> filters)
		{
			foreach (KeyValuePair<string, object> filter in filters)
				if (!values.ContainsKey(filter.Key) || !Equals(values[filter.Key], filter.Value))
					return false;
			return true;
		}
	}

	public class ParseQuery<T> where T : ParseObject
	{
		private readonly string className;
		private readonly Dictionary<string, object> filters;

		internal ParseQuery(string className, Dictionary<string, object> filters)
		{
			this.className = className;
			this.filters = filters;
		}

		public ParseQuery<T> WhereEqualTo(string key, object value)
		{
			Dictionary<string, object> more = new Dictionary<string, object>(filters);
			more[key] = value;
			return new ParseQuery<T>(className, more);
		}

		/// <summary>The first matching row, or null where none matches.</summary>
		public Task<T> FirstAsync()
		{
			return Task.FromResult((T)ParseObject.Rows(className).Find(row => row.Matches(filters)));
		}

		public Task<int> CountAsync()
		{
			return Task.FromResult(ParseObject.Rows(className).FindAll(row => row.Matches(filters)).Count);
		}
	}
}
