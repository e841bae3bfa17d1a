/*
 * Declares a callback type that takes one ASP.NET Control argument.
 */
using System.Web.UI;

namespace PriviLia.PriviLiaActiveX
{
	public delegate void ControlInitEventHandler(Control LoadedSkin);}
