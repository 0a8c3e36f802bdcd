using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Groups.Ratchet {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.ratchet']/class[@name='SenderChainKey']"
	[global::Android.Runtime.Register ("org/taltavo/libaxolotl/groups/ratchet/SenderChainKey", DoNotGenerateAcw=true)]
	public partial class SenderChainKey : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/taltavo/libaxolotl/groups/ratchet/SenderChainKey", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SenderChainKey); }
		}

		protected SenderChainKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
