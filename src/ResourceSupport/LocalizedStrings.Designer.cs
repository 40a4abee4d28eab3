using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace ResourceSupport
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	[CompilerGenerated]
	internal class LocalizedStrings
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("Mbox2Pst.Resources.Genric", typeof(LocalizedStrings).Assembly);
					resourceMan = resourceManager;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal LocalizedStrings()
		{
		}

		internal static string importreport
		{
			get
			{
				return ResourceManager.GetString("importreport", resourceCulture);
			}
		}

		internal static string ExportReport
		{
			get
			{
				return ResourceManager.GetString("ExportReport", resourceCulture);
			}
		}

		internal static string FileLocation
		{
			get
			{
				return ResourceManager.GetString("FileLocation", resourceCulture);
			}
		}

		internal static string wtrmsg
		{
			get
			{
				return ResourceManager.GetString("wtrmsg", resourceCulture);
			}
		}
	}
}
