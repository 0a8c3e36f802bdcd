// Stand-in for the Android host: the OS's own resource ids (android.R), with the values a phone
// gives them. Their colours, integers and layouts are in this project's Resources folder.
namespace Android
{
	public sealed partial class Resource
	{
		public static class Attribute
		{
			public const int ProgressBarStyle = 0x01010077, SelectableItemBackground = 0x0101030e, StateEnabled = 0x0101009e,
				StateFocused = 0x0101009c, StatePressed = 0x010100a7, StateSelected = 0x010100a1;
		}

		public static class Color
		{
			public const int HoloBlueBright = 0x0106001b, HoloGreenLight = 0x01060014, HoloOrangeLight = 0x01060018, HoloRedLight = 0x01060016;
		}

		public static class Id
		{
			public const int Content = 0x01020002, Home = 0x0102002c, Paste = 0x01020022, PasteAsPlainText = 0x01020031,
				Summary = 0x01020010, Title = 0x01020016, WidgetFrame = 0x01020018, Text1 = 0x01020014;
		}

		public static class Integer
		{
			public const int ConfigShortAnimTime = 0x010e0000, ConfigMediumAnimTime = 0x010e0001;
		}

		public static class Layout
		{
			public const int SimpleListItem1 = 0x01090003, SimpleSpinnerDropDownItem = 0x01090009;
		}
	}
}
