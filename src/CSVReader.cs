using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Reads Resources/&lt;name&gt;.csv: the first line is the header, every further non-empty line one row
/// from header to cell. A cell in double quotes may hold commas ("" inside quotes is a quote). Cells
/// stay strings.
/// </summary>
public class CSVReader
{
	public static List<Dictionary<string, object>> Read(string file)
	{
		var list = new List<Dictionary<string, object>>();
		TextAsset data = Resources.Load<TextAsset>(file);
		List<List<string>> lines = Split(data.text);
		if (lines.Count == 0)
			return list;

		List<string> header = lines[0];
		for (int i = 1; i < lines.Count; i++)
		{
			var entry = new Dictionary<string, object>();
			for (int j = 0; j < header.Count && j < lines[i].Count; j++)
			{
				entry[header[j]] = lines[i][j];
			}
			list.Add(entry);
		}
		return list;
	}

	static List<List<string>> Split(string text)
	{
		var lines = new List<List<string>>();
		var line = new List<string>();
		var cell = new StringBuilder();
		bool quoted = false;

		for (int i = 0; i <= text.Length; i++)
		{
			char c = i < text.Length ? text[i] : '\n';
			if (quoted)
			{
				if (c != '"')
					cell.Append(c);
				else if (i + 1 < text.Length && text[i + 1] == '"')
				{
					cell.Append('"');
					i++;
				}
				else
					quoted = false;
			}
			else if (c == '"')
				quoted = true;
			else if (c == ',')
			{
				line.Add(cell.ToString());
				cell.Length = 0;
			}
			else if (c == '\n')
			{
				line.Add(cell.ToString());
				cell.Length = 0;
				// An empty line is skipped.
				if (line.Count > 1 || line[0].Length > 0)
					lines.Add(line);
				line = new List<string>();
			}
			else if (c != '\r')
				cell.Append(c);
		}
		return lines;
	}
}
