#pragma warning disable 1591

namespace NanoHttpdBinding {
	// Aapt generated file
	public partial class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
		public Resource() {
		}
	}
}
