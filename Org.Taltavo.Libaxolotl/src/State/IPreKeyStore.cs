using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='PreKeyStore']"
	[Register ("org/taltavo/libaxolotl/state/PreKeyStore", "", "Org.Taltavo.Libaxolotl.State.IPreKeyStoreInvoker")]
	public partial interface IPreKeyStore : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='PreKeyStore']/method[@name='containsPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("containsPreKey", "(I)Z", "GetContainsPreKey_IHandler:Org.Taltavo.Libaxolotl.State.IPreKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		bool ContainsPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='PreKeyStore']/method[@name='loadPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadPreKey", "(I)Lorg/taltavo/libaxolotl/state/PreKeyRecord;", "GetLoadPreKey_IHandler:Org.Taltavo.Libaxolotl.State.IPreKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		global::Org.Taltavo.Libaxolotl.State.PreKeyRecord LoadPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='PreKeyStore']/method[@name='removePreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removePreKey", "(I)V", "GetRemovePreKey_IHandler:Org.Taltavo.Libaxolotl.State.IPreKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		void RemovePreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='PreKeyStore']/method[@name='storePreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.taltavo.libaxolotl.state.PreKeyRecord']]"
		[Register ("storePreKey", "(ILorg/taltavo/libaxolotl/state/PreKeyRecord;)V", "GetStorePreKey_ILorg_taltavo_libaxolotl_state_PreKeyRecord_Handler:Org.Taltavo.Libaxolotl.State.IPreKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		void StorePreKey (int p0, global::Org.Taltavo.Libaxolotl.State.PreKeyRecord p1);
	}
}
