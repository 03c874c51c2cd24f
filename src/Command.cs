using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace VideoSkins
{
	/// <summary>
	/// Binds the form's menu item NAMEPopupMenuItem to its handler OnNAME(object, EventArgs), NAME
	/// with its first letter upper-cased there. A name with no such item or handler binds nothing.
	/// </summary>
	public class Command
	{
		public static List<Command> Commands = new List<Command>();

		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		EventHandler _handler;
		ToolStripItem _item;

		public Command(Form form, string name)
		{
			MethodInfo method = form.GetType().GetMethod("On" + char.ToUpper(name[0]) + name.Substring(1), Members, null, new Type[] { typeof(object), typeof(EventArgs) }, null);
			if (method != null)
				_handler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, method);

			FieldInfo field = form.GetType().GetField(name + "PopupMenuItem", Members);
			if (field != null)
				_item = field.GetValue(form) as ToolStripItem;
			if (_item != null && _handler != null)
				_item.Click += _handler;
		}

		/// <summary>
		/// Each menu item is enabled while its command has a handler on the form.
		/// </summary>
		public static void UpdateCommands()
		{
			foreach (Command command in Commands)
			{
				if (command._item != null)
					command._item.Enabled = command._handler != null;
			}
		}
	}
}
