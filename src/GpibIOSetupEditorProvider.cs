/*
 * Creates a GpibIOSetupEditor only for targets that are IGpibInterface; Create returns null for
 * any other target, and Test performs the same check beforehand.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GpibInterface.ServiceInterface;


namespace Agilent.B1500.GpibInterface.Operation {
	public class GpibIOSetupEditorProvider: IObjectGuiMediatorProvider {
		private GpibIOSetupEditor CreateEditor(IGpibInterface gpib) {
			return new GpibIOSetupEditor(gpib);  
		}

        public IObjectGuiMediator Create(object target) {
			if(!Test(target)) {
				return null; 
			} 
			return CreateEditor(target as IGpibInterface); 
		}

		public bool Test(object target) {
			return target is IGpibInterface; 
		}
    }
}
