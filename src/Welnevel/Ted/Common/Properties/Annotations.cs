// ReSharper disable All
namespace Welnevel.Ted.Common.Properties
{
	using System;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Indicates that the value of the marked element could never be <c>null</c>.
	/// <example><code>
	/// [NotNull] object Foo() {
	///   return null; // Warning: Possible 'null' assignment
	/// }
	/// </code></example>
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple=false, Inherited=false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	internal sealed class NotNullAttribute : Attribute { }

	/// <summary>
	/// Indicates that the marked method builds string by format pattern and (optional) arguments.
	/// Parameter, which contains format string, should be given in constructor.
	/// The format string should be in <see cref="string.Format(IFormatProvider,string,object[])"/> -like form.
	/// <example><code>
	/// [StringFormatMethod("message")]
	/// void ShowError(string message, params object[] args) { /* do something */ }
	///
	/// void Foo() {
	///   ShowError("Failed: {0}"); // Warning: Non-existing argument in format string
	/// }
	/// </code></example>
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple=false, Inherited=true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class StringFormatMethodAttribute : Attribute
	{
		/// <summary>
		/// The argument names the parameter that holds the format string, so the analyser can match
		/// placeholders against the remaining arguments.
		/// </summary>
		public StringFormatMethodAttribute(string formatParameterName)
		{
			FormatParameterName = formatParameterName;
		}

		/// <summary>
		/// Set only through the constructor; the private setter keeps it fixed once the attribute
		/// is built.
		/// </summary>
		public string FormatParameterName { get; private set; }
	}

	/// <summary>
	/// Indicates that the function argument should be string literal and match one 
	/// of the parameters of the caller function, for example: ThrowIfNull(nameof(duration)).
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "Reflection")]
	public sealed class InvokerParameterNameAttribute : Attribute { }

	/// <summary>
	/// Indicates whether the marked element should be localized.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "Reflection")]
	public sealed class LocalizationRequiredAttribute : Attribute
	{
		/// <summary>
		/// Applying the attribute without arguments means localization is required.
		/// </summary>
		public LocalizationRequiredAttribute() : this(true) { }

		/// <summary>
		/// Passing false marks the element as exempt from localization.
		/// </summary>
		public LocalizationRequiredAttribute(bool required)
		{
			Required = required;
		}

		public bool Required { get; private set; }
	}

	/// <summary>
	/// When applied to an attribute, requires the types it marks to derive from the given base type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	[BaseTypeRequired(typeof(Attribute))]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "Reflection")]
	public sealed class BaseTypeRequiredAttribute : Attribute
	{
		/// <summary>
		/// The base type is what marked attribute types must derive from; it is expected to be
		/// non-null.
		/// </summary>
		public BaseTypeRequiredAttribute([NotNull] Type baseType)
		{
			BaseType = baseType;
		}

		/// <summary>
		/// Declared non-null, matching the constructor argument it is copied from.
		/// </summary>
		[NotNull]
		public Type BaseType { get; private set; }
	}

	/// <summary>
	/// Indicates that the parameter is completely handled while the invoked method is on the stack.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "Reflection")]
	public sealed class InstantHandleAttribute : Attribute { }

	/// <summary>
	/// Indicates that the method makes no observable state changes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "Reflection")]
	public sealed class PureAttribute : Attribute { }

	/// <summary>
	/// Indicates that a parameter is a path to a file or a folder within a web project. 
	/// Path can be relative or absolute, starting from web root (~).
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification = "Reflection")]
	public class PathReferenceAttribute : Attribute
	{
		/// <summary>
		/// With this constructor BasePath stays null, even though the property is marked NotNull.
		/// </summary>
		public PathReferenceAttribute() { }
		/// <summary>
		/// The base path is itself marked as a path reference, so the analyser treats it as one.
		/// </summary>
		public PathReferenceAttribute([PathReference] string basePath)
		{
			BasePath = basePath;
		}

		[NotNull]
		public string BasePath { get; private set; }
	}

	// ASP.NET MVC attributes

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcActionSelectorAttribute : Attribute { }

	/// <summary>
	/// Marks a parameter whose value is taken as a model type for MVC analysis.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcModelTypeAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Parameter)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcMasterAttribute : Attribute { }

	/// <summary>
	/// Inherits path handling from PathReferenceAttribute, so a base path can be given.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute { }

	/// <summary>
	/// Also a path reference, so view names can be resolved against a base path.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcViewAttribute : PathReferenceAttribute { }

	[AttributeUsage(AttributeTargets.Parameter)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcDisplayTemplateAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Parameter)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcEditorTemplateAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Parameter)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcTemplateAttribute : Attribute { }

	/// <summary>
	/// Inherited, so overrides of a marked method keep the section-name meaning.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
	public sealed class RazorSectionAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcSupressViewErrorAttribute : Attribute { }

	/// <summary>
	/// Assembly-level and repeatable, so several location formats can be declared; the constructor
	/// keeps no copy of the format.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcAreaViewLocationFormatAttribute : Attribute
	{
		/// <summary>
		/// The format is only read from the attribute declaration; nothing stores it.
		/// </summary>
		public AspMvcAreaViewLocationFormatAttribute(string format)
		{ 
		}
	}

	/// <summary>
	/// Repeatable at assembly level, like the other location format attributes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcAreaMasterLocationFormatAttribute : Attribute
	{
		public AspMvcAreaMasterLocationFormatAttribute(string format)
		{ 
		}
	}
	
	/// <summary>
	/// Repeatable at assembly level; the format is not stored.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcAreaPartialViewLocationFormatAttribute : Attribute
	{
		public AspMvcAreaPartialViewLocationFormatAttribute(string format)
		{ 
		}
	}

	/// <summary>
	/// Repeatable at assembly level; the format is not stored.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcViewLocationFormatAttribute : Attribute
	{
		public AspMvcViewLocationFormatAttribute(string format)
		{ 
		}
	}

	/// <summary>
	/// Repeatable at assembly level; the format is not stored.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcMasterLocationFormatAttribute : Attribute
	{
		public AspMvcMasterLocationFormatAttribute(string format)
		{ 
		}
	}
	
	/// <summary>
	/// Repeatable at assembly level; the format is not stored.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Reflection")]
	public sealed class AspMvcPartialViewLocationFormatAttribute : Attribute
	{
		public AspMvcPartialViewLocationFormatAttribute(string format)
		{ 
		}
	}
}
