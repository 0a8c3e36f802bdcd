using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl']/interface[@name='DecryptionCallback']"
	[Register ("org/taltavo/libaxolotl/DecryptionCallback", "", "Org.Taltavo.Libaxolotl.IDecryptionCallbackInvoker")]
	public partial interface IDecryptionCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl']/interface[@name='DecryptionCallback']/method[@name='handlePlaintext' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("handlePlaintext", "([B)V", "GetHandlePlaintext_arrayBHandler:Org.Taltavo.Libaxolotl.IDecryptionCallbackInvoker, Org.Taltavo.Libaxolotl")]
		void HandlePlaintext (byte[] p0);
	}
}
