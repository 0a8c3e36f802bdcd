using System;
using Android.Runtime;

namespace Org.Taltavo.Libaxolotl.State {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.taltavo.libaxolotl.state']/interface[@name='AxolotlStore']"
	[Register ("org/taltavo/libaxolotl/state/AxolotlStore", "", "Org.Taltavo.Libaxolotl.State.IAxolotlStoreInvoker")]
	public partial interface IAxolotlStore : IJavaObject, global::Org.Taltavo.Libaxolotl.State.IIdentityKeyStore, global::Org.Taltavo.Libaxolotl.State.IPreKeyStore, global::Org.Taltavo.Libaxolotl.State.ISessionStore, global::Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore {
	}
}
