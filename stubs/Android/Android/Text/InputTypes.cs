// Stands in for android.text.InputType (Xamarin's InputTypes).
using System;

namespace Android.Text
{
	[Flags] public enum InputTypes { DatetimeVariationDate = 16, DatetimeVariationTime = 32, TextFlagMultiLine = 131072 }
}
