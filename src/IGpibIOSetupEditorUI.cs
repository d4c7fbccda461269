/*
 * Declares what a GPIB I/O setup editor must provide: a Windows Forms control to host, setters for
 * a proxy suite and numeric keypad, a change event, and a dummy check.
 */
using System ;

using System.Windows.Forms ;

using Agilent.B1500.InterOpModels ;
using Agilent.B1500.Nls ;
using Agilent.B1500.GuiModels ;
using Agilent.B1500.GuiModels.Composition ;
using Agilent.B1500.DataModels ;
using Agilent.B1500.GpibInterface.ServiceInterface ;
using Agilent.B1500.GpibInterface.Operation ;

namespace Agilent.B1500.GpibInterface.Operation
{
	public interface IGpibIOSetupEditorUI : IItemizing, IMessaging
	{
		Control Control {get ;}

		void SetProxy(GpibIOSetupProxySuite proxySuite) ;

		void SetKeypad(NumericKeyPad keypad) ;

		/// <summary>
		/// Uses the plain EventHandler signature, so subscribers get no data about what changed.
		/// </summary>
		event EventHandler ValueChanged ;

		bool IsDummy() ;
	}
}
