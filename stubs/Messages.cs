// Stand-in for the program's hidden-string lookup, which is not in the sources and is not
// written here: every text, tag, key and WMI name of the program is asked for by number, and
// this answers with that number, as text. It holds no table of strings and decodes nothing.
namespace MachineInfo
{
	internal static class Messages
	{
		internal static string GetString(int id)
		{
			return id.ToString();;
		}
	}
}
