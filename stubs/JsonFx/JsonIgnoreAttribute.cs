// Stand-in for JsonFx (JsonFx.Json.JsonIgnoreAttribute), which no package registry reached here serves.
// Only the attribute is used: it marks the resolved link properties that a JSON writer leaves out.
using System;

namespace JsonFx.Json
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class JsonIgnoreAttribute : Attribute
	{
	}
}
