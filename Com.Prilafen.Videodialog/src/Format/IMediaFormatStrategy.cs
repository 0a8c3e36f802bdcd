using System;
using Android.Runtime;

namespace Com.Prilafen.Videodialog.Format {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.prilafen.videodialog.format']/interface[@name='MediaFormatStrategy']"
	[Register ("com/prilafen/videodialog/format/MediaFormatStrategy", "", "Com.Prilafen.Videodialog.Format.IMediaFormatStrategyInvoker")]
	public partial interface IMediaFormatStrategy : IJavaObject {
	}
}
