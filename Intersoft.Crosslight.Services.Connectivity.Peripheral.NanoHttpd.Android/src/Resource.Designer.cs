#pragma warning disable 1591

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android {
	// Aapt generated file
	public partial class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
		public Resource() {
		}
	}
}
