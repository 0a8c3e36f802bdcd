using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ecc {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/interface[@name='ECPrivateKey']"
	[Register ("org/taltavo/libaxolotl/ecc/ECPrivateKey", "", "Org.Taltavo.Libaxolotl.Ecc.IECPrivateKeyInvoker")]
	public partial interface IECPrivateKey : IJavaObject {
	}
}
