using System;
using Android.Runtime;

namespace Com.Prilafen.Videodialog.Engine {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.prilafen.videodialog.engine']/interface[@name='TrackTranscoder']"
	[Register ("com/prilafen/videodialog/engine/TrackTranscoder", "", "Com.Prilafen.Videodialog.Engine.ITrackTranscoderInvoker")]
	public partial interface ITrackTranscoder : IJavaObject {
	}
}
