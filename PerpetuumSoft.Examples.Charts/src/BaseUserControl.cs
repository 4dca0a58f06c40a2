/*
 * Base of the chart samples. The main window's Run designer command calls RunDesigner on the
 * sample it shows; a sample with a designer overrides it.
 */
using System.Windows.Forms;

namespace PerpetuumSoft.Examples.Charts
{
	public class BaseUserControl : UserControl
	{
		public virtual void RunDesigner()
		{
		}
	}
}
