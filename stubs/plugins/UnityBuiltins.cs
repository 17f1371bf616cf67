// Stand-in of UnityScript's runtime helper UnityBuiltins: parseInt as UnityScript reads it (the
// leading integer of a string, 0 when there is none).
using System.Text.RegularExpressions;

public static class UnityBuiltins
{
	public static int parseInt(string s)
	{
		Match m = Regex.Match(s ?? "", @"^\s*[-+]?\d+");
		return m.Success ? int.Parse(m.Value) : 0;
	}
}
