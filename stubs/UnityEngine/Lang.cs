// Stand-in for the Unity engine's UnityScript runtime (not Unity itself): the dynamic Array the scripts index.
namespace UnityScript.Lang
{
	public class Array
	{
		readonly object[] items;

		public Array(System.Array source)
		{
			items = new object[source.Length];
			source.CopyTo(items, 0);
		}

		public static implicit operator Array(System.Array source) => new Array(source);

		public object this[int index] { get => items[index]; set => items[index] = value; }
	}
}
