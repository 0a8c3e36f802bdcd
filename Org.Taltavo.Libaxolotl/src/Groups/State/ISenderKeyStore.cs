using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.Groups.State {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/interface[@name='SenderKeyStore']"
	[Register ("org/taltavo/libaxolotl/groups/state/SenderKeyStore", "", "Org.Taltavo.Libaxolotl.Groups.State.ISenderKeyStoreInvoker")]
	public partial interface ISenderKeyStore : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/interface[@name='SenderKeyStore']/method[@name='loadSenderKey' and count(parameter)=1 and parameter[1][@type='org.taltavo.libaxolotl.groups.SenderKeyName']]"
		[Register ("loadSenderKey", "(Lorg/taltavo/libaxolotl/groups/SenderKeyName;)Lorg/taltavo/libaxolotl/groups/state/SenderKeyRecord;", "GetLoadSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Handler:Org.Taltavo.Libaxolotl.Groups.State.ISenderKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord LoadSenderKey (global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.taltavo.libaxolotl.groups.state']/interface[@name='SenderKeyStore']/method[@name='storeSenderKey' and count(parameter)=2 and parameter[1][@type='org.taltavo.libaxolotl.groups.SenderKeyName'] and parameter[2][@type='org.taltavo.libaxolotl.groups.state.SenderKeyRecord']]"
		[Register ("storeSenderKey", "(Lorg/taltavo/libaxolotl/groups/SenderKeyName;Lorg/taltavo/libaxolotl/groups/state/SenderKeyRecord;)V", "GetStoreSenderKey_Lorg_taltavo_libaxolotl_groups_SenderKeyName_Lorg_taltavo_libaxolotl_groups_state_SenderKeyRecord_Handler:Org.Taltavo.Libaxolotl.Groups.State.ISenderKeyStoreInvoker, Org.Taltavo.Libaxolotl")]
		void StoreSenderKey (global::Org.Taltavo.Libaxolotl.Groups.SenderKeyName p0, global::Org.Taltavo.Libaxolotl.Groups.State.SenderKeyRecord p1);
	}
}
