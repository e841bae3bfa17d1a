using System;
using System.ComponentModel;

namespace DesignHost
{
	/// <summary>
	/// Does a Web Forms designer host's part: creates the control named on the command line with
	/// the template as its Filename/FileName, finds its property builder the way a designer does
	/// and opens it.
	/// </summary>
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			string strTemplate = args.Length > 1 ? args[1] : "";
			System.Web.UI.Control control = null;
			switch (args.Length > 0 ? args[0] : "")
			{
				case "DaldaVoU":
					control = new PriviLia.DaldaVo.DaldaVoU { Filename = strTemplate };
					break;
				case "DaldaVoUI":
					control = new PriviLiaDesignUI.DaldaVoUI { Filename = strTemplate };
					break;
				case "PriviLiaActiveX":
					control = new PriviLia.PriviLiaActiveX.PriviLiaActiveX { FileName = strTemplate };
					break;
				default:
					Console.Error.WriteLine("usage: DesignHost.exe DaldaVoU|DaldaVoUI|PriviLiaActiveX [template path or URL]");
					return 2;
			}

			ComponentEditor editor = (ComponentEditor)TypeDescriptor.GetEditor(control, typeof(ComponentEditor));
			// The builder's form is modal: this returns when it closes, telling whether it changed anything.
			Console.WriteLine(editor.EditComponent(control) ? "changed" : "unchanged");
			return 0;
		}
	}
}
