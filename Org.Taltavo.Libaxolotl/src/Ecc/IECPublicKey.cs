using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Ecc {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/interface[@name='ECPublicKey']"
	[Register ("org/taltavo/libaxolotl/ecc/ECPublicKey", "", "Org.Taltavo.Libaxolotl.Ecc.IECPublicKeyInvoker")]
	public partial interface IECPublicKey : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.ecc']/interface[@name='ECPublicKey']/method[@name='serialize' and count(parameter)=0]"
		[Register ("serialize", "()[B", "GetSerializeHandler:Org.Taltavo.Libaxolotl.Ecc.IECPublicKeyInvoker, Org.Taltavo.Libaxolotl")]
		byte[] Serialize ();
	}
}
