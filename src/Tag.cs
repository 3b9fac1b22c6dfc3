/*
 * Names a tag allowed in the input, together with the attribute names allowed on it. The XML-RPC
 * provider sends true for a tag whose attribute list is empty.
 */
using System.Collections.Generic;

namespace Fennelio.TexyNet
{
	public class Tag
	{
		private string _name;
		private IList<string> _attributes;

		public Tag(): this(string.Empty) { }
		public Tag(string name)
		{
			_name = name;
			_attributes = new List<string>();
		}
		public string Name { get { return _name; } set { _name = value; } }
		public IList<string> Attributes { get { return _attributes; } }
	}
}
