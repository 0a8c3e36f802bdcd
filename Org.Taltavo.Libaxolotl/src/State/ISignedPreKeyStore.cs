using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']"
	[Register ("org/taltavo/libaxolotl/state/SignedPreKeyStore", "", "Org.Taltavo.Libaxolotl.State.ISignedPreKeyStoreInvoker")]
	public partial interface ISignedPreKeyStore : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']/method[@name='containsSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("containsSignedPreKey", "(I)Z", "GetContainsSignedPreKey_IHandler:Org.Taltavo.Libaxolotl.State.ISignedPreKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		bool ContainsSignedPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']/method[@name='loadSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadSignedPreKey", "(I)Lorg/taltavo/libaxolotl/state/SignedPreKeyRecord;", "GetLoadSignedPreKey_IHandler:Org.Taltavo.Libaxolotl.State.ISignedPreKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord LoadSignedPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']/method[@name='loadSignedPreKeys' and count(parameter)=0]"
		[Register ("loadSignedPreKeys", "()Ljava/util/List;", "GetLoadSignedPreKeysHandler:Org.Taltavo.Libaxolotl.State.ISignedPreKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		global::System.Collections.Generic.IList<global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord> LoadSignedPreKeys ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']/method[@name='removeSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removeSignedPreKey", "(I)V", "GetRemoveSignedPreKey_IHandler:Org.Taltavo.Libaxolotl.State.ISignedPreKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		void RemoveSignedPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='SignedPreKeyStore']/method[@name='storeSignedPreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.taltavo.libaxolotl.state.SignedPreKeyRecord']]"
		[Register ("storeSignedPreKey", "(ILorg/taltavo/libaxolotl/state/SignedPreKeyRecord;)V", "GetStoreSignedPreKey_ILorg_taltavo_libaxolotl_state_SignedPreKeyRecord_Handler:Org.Taltavo.Libaxolotl.State.ISignedPreKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		void StoreSignedPreKey (int p0, global::Org.Taltavo.Libaxolotl.State.SignedPreKeyRecord p1);
	}
}
